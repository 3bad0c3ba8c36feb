namespace TelriNia.PowerMailChimp.SL
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class containing the data from the MailChimp list with the method 'Campaigns()'.
    /// </summary>
    public sealed class CampaignList
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        public CampaignList() { }
        /// <summary>
        /// The campaign data.
        /// </summary>
        public List<CampaignData> Data = new List<CampaignData>();
        /// <summary>
        /// Total is set separately from Data, so it may differ from Data.Count, for example when
        /// only part of the results are returned.
        /// </summary>
        private int total;
        /// <summary>
        /// The number of campaigns in the result.
        /// </summary>
        public int Total { get { return this.total; } set { this.total = value; } }
        /// <summary>
        /// Null or empty when no error was reported; Data is still an empty list rather than null
        /// in that case.
        /// </summary>
        private string error;
        /// <summary>
        /// Error message if any.
        /// </summary>
        public string Error { get { return this.error; } set { this.error = value; } }
    }
    /// <summary>Represents data in the list of campaigns produced when
    /// making the call to the 'Campaigns()' method.</summary>
    public sealed class CampaignData
    {
        /// <summary>
        /// IDs are strings here, unlike the int FolderId of FolderListResult.
        /// </summary>
        private string id;
        /// <summary>
        /// The campaign id.
        /// </summary>
        public string Id { get { return this.id; } set { this.id = value; } }
        private string title;
        /// <summary>
        /// The title of the campaign.
        /// </summary>
        public string Title { get { return this.title; } set { this.title = value; } }
        private string status;
        /// <summary>
        /// The status of the campaign.
        /// </summary>
        public string Status { get { return this.status; } set { this.status = value; } }
        private string type;
        /// <summary>
        /// The type of campaign.
        /// </summary>
        public string Type { get { return this.type; } set { this.type = value; } }
        private string listId;
        /// <summary>
        /// The ID of the list associated with the campaign.
        /// </summary>
        public string ListId { get { return this.listId; } set { this.listId = value; } }
        /// <summary>
        /// Kept as the raw string from the service, with no date parsing.
        /// </summary>
        private string sendTime;
        /// <summary>
        /// The send time of the campaign.
        /// </summary>
        public string SendTime { get { return this.sendTime; } set { this.sendTime = value; } }
        /// <summary>
        /// The segment options associated with the campaign.
        /// </summary>
        public List<Types.Campaign.SegmentOptions> SegmentOptions = new List<Types.Campaign.SegmentOptions>();
    }
}
