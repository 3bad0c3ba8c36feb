namespace CampaignSchedule
{
    // The logical names of the CRM entities and attributes the page queries, the same names
    // CampaignSendNow's queries use.

    /// <summary>The marketing list that a campaign item links to the campaign.</summary>
    public static class MarketingList
    {
        public const string EntityLogicalName = "list";

        public static class Fields
        {
            public const string ListId = "listid";
            public const string Name = "listname";
        }
    }

    /// <summary>The link between a campaign and its marketing lists.</summary>
    public static class CampaignItem
    {
        public const string EntityLogicalName = "campaignitem";

        public static class Fields
        {
            // The CRM campaign the item belongs to.
            public const string CampaignId = "campaignid";
            // Set on the lists that the page synchronizes.
            public const string WorkflowJobId = "workflowjobid";
        }
    }

    /// <summary>The per-list record whose newest date tells when a list last changed.</summary>
    public static class ListMember
    {
        public const string EntityLogicalName = "listmember";

        public static class Fields
        {
            public const string Name = "new_name";
            // A date.
            public const string CreatedOn = "createdon";
            // A lookup to the marketing list.
            public const string EntityId = "entityid";
        }
    }
}
