namespace TelriNia.PowerMailChimp
{
    /// <summary>
    /// The template types a template info request can name (Template_Info_Types_Options.Type).
    /// </summary>
    public static class InfoTypes
    {
        public const string User = "user";
        public const string Gallery = "gallery";
        public const string Base = "base";
    }
}
