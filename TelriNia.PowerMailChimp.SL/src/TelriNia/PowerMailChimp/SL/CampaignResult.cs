namespace TelriNia.PowerMailChimp.SL
{
    /// <summary>
    /// Represents the result of a MailChimp campaign
    /// </summary>
    public sealed class CampaignResult
    {
        /// <summary>
        /// Initializes a new instance of the CampaignResult class.
        /// </summary>
        public CampaignResult() { }

        /// <summary>
        /// Indicates whether the campaign request was successful
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The error or success message
        /// </summary>
        public string Message { get; set; }
    }
}
