namespace SL.Extras
{
    /// <summary>
    /// Campaign keywords that a campaign condition of a segment can hold in place of a campaign id.
    /// </summary>
    public static class CampaignConditionHelper
    {
        /// <summary>
        /// The campaign keywords: the last campaign, any of the last five, all of the last five,
        /// and any campaign. A CAMPAIGN condition that comes with no value (JSON null) names no
        /// campaign, so GetSegmentOption reads it as [3], any campaign.
        /// </summary>
        public static string[] getcampaignidtypes()
        {
            return new string[] { "last", "last5", "all5", "any" };
        }
    }
}
