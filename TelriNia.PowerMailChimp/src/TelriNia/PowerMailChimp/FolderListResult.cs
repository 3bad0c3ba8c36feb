/*
 * Holds one folder's fields as settable auto-properties, with no validation or behavior.
 */
namespace TelriNia.PowerMailChimp
{
    public sealed class FolderListResult
    {
        public int FolderId
        {
            get;
            set;
        }

        public string FolderName
        {
            get;
            set;
        }

        /// <summary>
        /// The creation date is kept as an unparsed string, so no date format is enforced.
        /// </summary>
        public string DateCreated
        {
            get;
            set;
        }

        public string FolderType
        {
            get;
            set;
        }

        public int FolderItemCount
        {
            get;
            set;
        }
    }
}
