/*
 * Data holders for a counted list of id and title entries, and for a success flag paired with a
 * message.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{
    public sealed class CampaignList
    {
        public int Total { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is not null unless reassigned.
        /// </summary>
        public List<CampaignData> Data = new List<CampaignData>();
    }

    public sealed class CampaignData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }

    public sealed class CampaignResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
