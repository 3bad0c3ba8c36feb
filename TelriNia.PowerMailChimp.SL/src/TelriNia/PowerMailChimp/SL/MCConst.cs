/*
 * Holds the names used by the MailChimp report, folder and campaign stats calls: parameter names
 * and values, API method names, and reply keys. Each method name does two jobs. It is the request
 * path CallAPI posts to, and it is the case label chkAPICallCompleted routes the reply by, so a
 * call reaches its parser and event only while both sides use the same string. Values are strings
 * because request parameters travel in a Dictionary<string, string> into the query string.
 */
namespace TelriNia.PowerMailChimp.SL
{
    /// <summary>
    /// Names used by the campaign report calls (PowerMailChimp.CampaignReports.cs): request parameters and their
    /// defaults, the API method names, and the keys of the JSON replies.
    /// </summary>
    internal static class MCConst
    {
        // request parameters
        public const string cid = "cid";
        public const string start = "start";
        public const string limit = "limit";
        public const string since = "since";
        /// <summary>
        /// Composite format for string.Format: year-month-day, then 24-hour time to the second,
        /// with no fraction or zone offset; HH keeps afternoon hours distinct from morning ones.
        /// </summary>
        public const string SinceSqlFormat = "{0:yyyy-MM-dd HH:mm:ss}";

        // parameter values
        public const string def0 = "0";
        /// <summary>
        /// Kept as text, not numbers, because they go as-is into the Dictionary&lt;string,
        /// string&gt; of request parameters.
        /// </summary>
        public const string def25 = "25";
        public const string max51 = "51";
        public const string max1000 = "1000";
        public const string max15000 = "15000";

        // API methods
        public const string MCCampaignUnsubscribes = "campaignUnsubscribes";
        /// <summary>
        /// chkAPICallCompleted uses these three as case labels, so a reply reaches its parser only
        /// when the call was sent under exactly this name.
        /// </summary>
        public const string MCCampaignBounceMessages = "campaignBounceMessages";
        public const string MCCampaignOpenedAIM = "campaignOpenedAIM";

        // reply keys
        public const string ecode = "error";
        public const string total = "total";
        public const string data = "data";
        public const string emptyListStr = "[]";
        public const string email_key = "email";
        public const string opens_key = "open_count";
        public const string reason = "reason";
        public const string reason_text = "reason_text";
        public const string date = "date";
        public const string message_key = "message";

        // campaignStats reply keys
        public const string stats_syntaxerrors = "syntax_errors";
        public const string stats_hardbounces = "hard_bounces";
        public const string stats_softbounces = "soft_bounces";
        public const string stats_unsubscribes = "unsubscribes";
        public const string stats_abuse_reports = "abuse_reports";
        public const string stats_forwards_count = "forwards";
        public const string stats_forwards_opens = "forwards_opens";
        public const string stats_opens = "opens";
        public const string stats_unique_opens = "unique_opens";
        public const string stats_clicks = "clicks";
        public const string stats_unique_clicks = "unique_clicks";
        public const string stats_users_who_clicked = "users_who_clicked";
        public const string stats_emails_sent = "emails_sent";
        public const string stats_absplit = "absplit";
        /// <summary>
        /// The A/B split keys come in pairs that differ only by an _a or _b suffix.
        /// </summary>
        public const string stats_absplit_bounces_a = "bounces_a";
        public const string stats_absplit_bounces_b = "bounces_b";
        public const string stats_absplit_forwards_a = "forwards_a";
        public const string stats_absplit_forwards_b = "forwards_b";
        public const string stats_absplit_abuse_reports_a = "abuse_reports_a";
        public const string stats_absplit_abuse_reports_b = "abuse_reports_b";
        public const string stats_absplit_unsubs_a = "unsubs_a";
        public const string stats_absplit_unsubs_b = "unsubs_b";
        public const string stats_absplit_recipient_clicks_a = "recipients_click_a";
        public const string stats_absplit_recipient_clicks_b = "recipients_click_b";
        public const string stats_absplit_forwards_opens_a = "forwards_opens_a";
        public const string stats_absplit_forwards_opens_b = "forwards_opens_b";
        /// <summary>
        /// Two timewarp keys repeat top-level strings, unique_clicks and total, so only the
        /// constant name, not its text, tells the two apart.
        /// </summary>
        public const string stats_timewarp = "timewarp";
        public const string stats_timewarp_lastopen = "last_open";
        public const string stats_timewarp_lastclick = "last_click";
        public const string stats_timewarp_unique_clicks = "unique_clicks";
        public const string stats_timewarp_bounces = "bounces";
        public const string stats_timewarp_total = "total";
    }

    /// <summary>
    /// Request parameter names used by the report and folder calls (PowerMailChimp.ReportsFoldersDelegates.cs).
    /// </summary>
    internal static class Parameter
    {
        /// <summary>
        /// Repeats MCConst's cid, start and limit with the same strings, so using one set or the
        /// other sends the same request.
        /// </summary>
        public const string cid = "cid";
        public const string start = "start";
        public const string limit = "limit";
        public const string url = "url";
        public const string type = "type";
    }

    /// <summary>
    /// API method names used by the report and folder calls (PowerMailChimp.ReportsFoldersDelegates.cs).
    /// </summary>
    internal static class MethodNames
    {
        /// <summary>
        /// chkAPICallCompleted also uses these as case labels, sending a folders reply to
        /// parseFolderList and the two report replies to their AIM parsers.
        /// </summary>
        public const string reportNotOpened = "campaignNotOpenedAIM";
        public const string reportClickDetailAIM = "campaignClickDetailAIM";
        public const string foldersList = "folders";
    }
}
