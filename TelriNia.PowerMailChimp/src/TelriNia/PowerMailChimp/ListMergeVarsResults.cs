/*
 * Describes one field definition as ten settable properties. They can be filled positionally
 * through the full constructor, or one by one after the empty constructor.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{
    public sealed class ListMergeVarsResults
    {
        #region Properties

        /// <summary>
        /// Not initialized here, so it stays null unless a caller passes or assigns a list.
        /// </summary>
        public List<string> Choices { get; set; }

        public string DefaultValue { get; set; }

        public string Field_Type { get; set; }

        public bool IsPublic { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        public bool Req { get; set; }

        public bool Show { get; set; }

        public int Size { get; set; }

        public string Tag { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Arguments are stored as given with no checks, so a null choices list or a negative order
        /// or size passes through unchanged.
        /// </summary>
        public ListMergeVarsResults(
            List<string> choices,
            string defaultValue,
            string field_type,
            bool isPublic,
            string name,
            int order,
            bool req,
            bool show,
            int size,
            string tag)
        {
            Choices = choices;
            DefaultValue = defaultValue;
            Field_Type = field_type;
            IsPublic = isPublic;
            Name = name;
            Order = order;
            Req = req;
            Show = show;
            Size = size;
            Tag = tag;
        }

        public ListMergeVarsResults()
        {
        }
    }

    #endregion Constructors
}
