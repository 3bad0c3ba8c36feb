namespace CampaignSchedule
{
    /// <summary>
    /// The names the page's CRM queries use: the settings entity it reads on start (the same
    /// name/value rows CampaignSendNow reads) and the request and response keys of RetrieveMultiple.
    /// Setting names are compared after ToLower(), so they are lower case here.
    /// </summary>
    public static class CampaignScheduleConstants
    {
        public const string ParameterCrmEntityName = "new_powermailchimpsetting";
        public const string AttributeNameKey = "new_name";
        public const string AttributeValueKey = "new_value";

        // The MailChimp API key.
        public const string ParameterApiKeyKey = "apikey";
        // The time offset in minutes.
        public const string ParameterTimeKey = "tzoffset";
        // The licence value the MCIntegration service calls take.
        public const string ParameterSchedule1Key = "orgserviceurl";

        public const string RetrieveMultipleMessageName = "RetrieveMultiple";
        public const string QueryValueKey = "Query";
        public const string EntityNodeKey = "EntityCollection";
    }
}
