namespace TelriNia.Xrm.PowerPack
{
    /// <summary>
    /// Names the record type and the name/value attributes that carry licence data, and holds the
    /// name and value of one such record. Shared as source by the registration plug-in and the
    /// Silverlight configuration screen, so it uses nothing that only one of them has.
    /// </summary>
    public class ConfigurationEntity
    {
        public string EntityName { get; set; }
        public string PrimaryKey { get; set; }
        public string POName { get; set; }
        public string PONameValue { get; set; }
        public string POValue { get; set; }
        public string POValueValue { get; set; }
    }
}
