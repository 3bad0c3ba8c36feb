namespace TelriNia.PowerMailChimp
{
    /// <summary>Encapsulates a field with a MailChimp MergeTag.</summary>
    public sealed class MergeTagField
    {
        /// <summary>
        /// Backing field for FieldName; the constructor and setter store any value unchecked,
        /// including null or empty names.
        /// </summary>
        string fieldName;
        /// <summary>Initializes a new instance of MergeTagField.</summary>
        public MergeTagField(string fieldName) { FieldName = fieldName; }
        /// <summary>Gets or sets the name of the field.</summary>
        public string FieldName { get => fieldName; set => fieldName = value; }
    }
}
