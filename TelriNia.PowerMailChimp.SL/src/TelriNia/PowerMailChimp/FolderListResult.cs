namespace TelriNia.PowerMailChimp
{
    /// <summary>
    /// Class containing the data from the MailChimp list that contains a list of results
    /// from the function folders(). Since the methods docunentation is vague it was made
    /// following the documentation example.
    /// </summary>
    public sealed class FolderListResult
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        public FolderListResult() { }
        /// <summary>
        /// An int field, so a folder with no ID reads as 0, not as missing.
        /// </summary>
        private int folderId;
        /// <summary>
        /// The ID of the folder being retrieved.
        /// </summary>
        public int FolderId
        {
            get { return this.folderId; }
            set { this.folderId = value; }
        }
        private string folderName;
        /// <summary>
        /// The name of the folder being retrieved.
        /// </summary>
        public string FolderName
        {
            get { return this.folderName; }
            set { this.folderName = value; }
        }
        /// <summary>
        /// Stored as the service's string; this class never parses it into a DateTime.
        /// </summary>
        private string dateCreated;
        /// <summary>
        /// The date and time the folder was created.
        /// </summary>
        public string DateCreated
        {
            get { return this.dateCreated; }
            set { this.dateCreated = value; }
        }
        private string folderType;
        /// <summary>
        /// The type of folder.
        /// </summary>
        public string FolderType
        {
            get { return this.folderType; }
            set { this.folderType = value; }
        }
        /// <summary>
        /// Defaults to 0, so an empty folder and a value that was never set look the same.
        /// </summary>
        private int folderItemCount;
        /// <summary>
        /// The number of folder items.
        /// </summary>
        public int FolderItemCount
        {
            get { return this.folderItemCount; }
            set { this.folderItemCount = value; }
        }
    }
}
