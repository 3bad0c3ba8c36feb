/*
 * Wraps four campaign report calls to the remote service: overall and per-timezone stats,
 * unsubscribes, bounce messages and per-URL click counts. Each full method builds a parameter
 * dictionary with "cid" plus any paging or date filters, posts it through SendMethodRequest and
 * parses the JSON string that comes back. A reply of exactly "[]" counts as no data, which gives
 * null in most methods and an empty dictionary for click stats. A reply that carries an "error"
 * token is raised as an Exception holding that token's text, and the short overloads pass nulls so
 * the full methods apply their own defaults.
 */
using System;

using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign.Stats;

using Common.StringTable;

using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Each counter is read as token text through Convert.ToInt32, so a missing key throws a
        /// NullReferenceException and a non-numeric value throws a FormatException.
        /// </summary>
        public PCStats CampaignStats(string CampaignID)
        {
            MCDateTime lastClick = new MCDateTime();
            // Build Post Data
            Dictionary<string, string> parameterDict = new Dictionary<string, string>();
            parameterDict.Add("cid", CampaignID.Trim());
            string resultFromMc = SendMethodRequest("campaignStats", parameterDict);
            if (!resultFromMc.Equals("[]"))
            {
                JObject resultJSON = JObject.Parse(resultFromMc);
                if (resultJSON.SelectToken("error") != null)
                    throw new Exception(resultJSON.SelectToken("error").ToString());
                else
                {
                    Absplit absplit = null;
                    MCDict<int, TimezoneStats> timewarpStats = null;
                    // The timewarp breakdown is only built when the token is not an empty array,
                    // and otherwise timewarpStats stays null rather than empty, so callers must
                    // check for null.
                    if (resultJSON.SelectToken("timewarp").ToString() != "[]")
                    {
                        JObject timewarpJSON = JObject.Parse(resultJSON.SelectToken("timewarp").ToString());
                        timewarpStats = new MCDict<int, TimezoneStats>();
                        int i = 0;
                        // Entries are keyed by a running index (0, 1, 2…) in the order the service
                        // lists them, not by the service's own keys.
                        foreach (KeyValuePair<string, JToken> kv in timewarpJSON)
                        {
                            MCDateTime lastOpen = new MCDateTime();
                            // A blank last_open or last_click becomes default(DateTime), which is
                            // DateTime.MinValue, instead of reaching Convert.ToDateTime and
                            // throwing.
                            lastOpen.Value = string.IsNullOrWhiteSpace(kv.Value.SelectToken("last_open").ToString()) ? default(DateTime) : Convert.ToDateTime(kv.Value.SelectToken("last_open").ToString());
                            lastClick.Value = string.IsNullOrWhiteSpace(kv.Value.SelectToken("last_click").ToString()) ? default(DateTime) : Convert.ToDateTime(kv.Value.SelectToken("last_click").ToString());
                            TimezoneStats item = new TimezoneStats(Convert.ToInt32(kv.Value.SelectToken("opens").ToString()), lastOpen, Convert.ToInt32(kv.Value.SelectToken("unique_opens").ToString()), Convert.ToInt32(kv.Value.SelectToken("clicks").ToString()), lastClick, Convert.ToInt32(kv.Value.SelectToken("unique_clicks").ToString()), Convert.ToInt32(kv.Value.SelectToken("bounces").ToString()), Convert.ToInt32(kv.Value.SelectToken("total").ToString()), Convert.ToInt32(kv.Value.SelectToken("sent").ToString()));
                            timewarpStats.Add(i++, item);
                        }
                    }
                    MCDateTime lastOpenWhole = new MCDateTime();
                    // The whole-campaign last open and last click times follow the same rule,
                    // where a blank value becomes DateTime.MinValue.
                    lastOpenWhole.Value = string.IsNullOrWhiteSpace(resultJSON.SelectToken("last_open").ToString()) ? default(DateTime) : Convert.ToDateTime(resultJSON.SelectToken("last_open").ToString());
                    MCDateTime lastClickWhole = new MCDateTime();
                    lastClickWhole.Value = string.IsNullOrWhiteSpace(resultJSON.SelectToken("last_click").ToString()) ? default(DateTime) : Convert.ToDateTime(resultJSON.SelectToken("last_click").ToString());
                    return new PCStats(Convert.ToInt32(resultJSON.SelectToken("syntax_errors").ToString()), Convert.ToInt32(resultJSON.SelectToken("hard_bounces").ToString()), Convert.ToInt32(resultJSON.SelectToken("soft_bounces").ToString()), Convert.ToInt32(resultJSON.SelectToken("unsubscribes").ToString()), Convert.ToInt32(resultJSON.SelectToken("abuse_reports").ToString()), Convert.ToInt32(resultJSON.SelectToken("forwards").ToString()), Convert.ToInt32(resultJSON.SelectToken("forwards_opens").ToString()), Convert.ToInt32(resultJSON.SelectToken("opens").ToString()), lastOpenWhole, Convert.ToInt32(resultJSON.SelectToken("unique_opens").ToString()), Convert.ToInt32(resultJSON.SelectToken("clicks").ToString()), Convert.ToInt32(resultJSON.SelectToken("unique_clicks").ToString()), Convert.ToInt32(resultJSON.SelectToken(EncodedStringTable.ReadPrefixedString(8983)).ToString()), lastClickWhole, Convert.ToInt32(resultJSON.SelectToken("emails_sent").ToString()), absplit, timewarpStats);
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Returns one page of unsubscribe records together with the total count the service
        /// reports.
        /// </summary>
        public Unsubscribes CampaignUnsubscribes(string CampaignID, int? Start, int? Limit)
        {
            // Build Post Data
            Dictionary<string, string> parameterDict = new Dictionary<string, string>();
            parameterDict.Add("cid", CampaignID.Trim());
            // A missing, zero or negative Start is sent as "0".
            parameterDict.Add("start", (Start.HasValue) ? ((Start.Value <= 0) ? "0" : Start.Value.ToString()) : "0");
            // Limit falls back to "1000" when it is absent, not positive, or 15000 or more; for
            // example 20000 sends "1000" while 14999 is sent as it is.
            parameterDict.Add("limit", (Limit.HasValue) ? ((Limit.Value <= 0 || Limit.Value >= 15000) ? "1000" : Limit.Value.ToString()) : "1000");
            string resultFromMc = SendMethodRequest("campaignUnsubscribes", parameterDict);
            if (!resultFromMc.Equals("[]"))
            {
                JObject resultJSON = JObject.Parse(resultFromMc);
                if (resultJSON.SelectToken("error") != null)
                    throw new Exception(resultJSON.SelectToken("error").ToString());
                else
                {
                    JArray arrReasons = JArray.Parse(resultJSON.SelectToken("unsubscribes").ToString());
                    var reasons = new MCList<UnsubscribesDataItem>();
                    MCNull<UnsubscribeReason> unsubscribeReason;

                    foreach (var reason in arrReasons)
                    {
                        // A new MCNull is created for each record, so a blank reason leaves that
                        // entry without a value instead of carrying over the previous record's
                        // reason.
                        unsubscribeReason = new MCNull<UnsubscribeReason>();
                        // A non-blank reason is matched to UnsubscribeReason ignoring case, and
                        // text with no matching member makes Enum.Parse throw.
                        if (!string.IsNullOrWhiteSpace(reason.SelectToken("reason").ToString()))
                            unsubscribeReason.Value = (UnsubscribeReason)Enum.Parse(typeof(UnsubscribeReason), reason.SelectToken("reason").ToString(), true);
                        // add to list
                        reasons.Add(new UnsubscribesDataItem(reason.SelectToken("email").ToString(), unsubscribeReason, reason.SelectToken("reason_text").ToString()));
                    }

                    // The explicit int conversion on the JToken throws if total is absent or not
                    // numeric.
                    return new Unsubscribes((int)resultJSON.SelectToken("total"), reasons);
                }
            }
            else
                return null;
        }

        public Unsubscribes CampaignUnsubscribes(string CampaignID)
        {
            return CampaignUnsubscribes(CampaignID, null, null);
        }

        /// <summary>
        /// Returns one page of bounce messages with the reported total, and can be filtered to
        /// bounces after Since.
        /// </summary>
        public BounceMessages CampaignBounceMessages(string CampaignID, int? Start, int? Limit, DateTime? Since)
        {
            // Build Post Data
            Dictionary<string, string> parameterDict = new Dictionary<string, string>();
            parameterDict.Add("cid", CampaignID.Trim());
            parameterDict.Add("start", (Start.HasValue) ? ((Start.Value <= 0) ? "0" : Start.Value.ToString()) : "0");
            // Limit falls back to "25" when it is absent, not positive, or 51 or more, so the
            // largest page requested is 50; for example 60 sends "25".
            parameterDict.Add("limit", (Limit.HasValue) ? ((Limit.Value <= 0 || Limit.Value >= 51) ? "25" : Limit.Value.ToString()) : "25");
            // The since key is only added when a value is given, and it is written as
            // year-month-day with 24-hour time and no time zone conversion.
            if (Since.HasValue)
                parameterDict.Add("since", string.Format("{0:yyyy-MM-dd HH:mm:ss}", Since.Value));

            string resultFromMc = SendMethodRequest("campaignBounceMessages", parameterDict);
            if (!resultFromMc.Equals("[]"))
            {
                JObject resultJSON = JObject.Parse(resultFromMc);
                if (resultJSON.SelectToken("error") != null)
                    throw new Exception(resultJSON.SelectToken("error").ToString());
                else
                {
                    JArray arrMessages = JArray.Parse(resultJSON.SelectToken("data").ToString());
                    var messages = new MCList<BounceMessage>();

                    foreach (var message in arrMessages)
                    {
                        MCDateTime timestamp = new MCDateTime();
                        // A blank timestamp becomes DateTime.MinValue instead of throwing in
                        // Convert.ToDateTime.
                        timestamp.Value = string.IsNullOrWhiteSpace(message.SelectToken("timestamp").ToString()) ? default(DateTime) : Convert.ToDateTime(message.SelectToken("timestamp").ToString());
                        messages.Add(new BounceMessage(timestamp, message.SelectToken("email").ToString(), message.SelectToken("message").ToString()));
                    }
                    return new BounceMessages((int)resultJSON.SelectToken("total"), messages);
                }
            }
            else
                return null;
        }

        /// <summary>
        /// The shorter overloads fill the parameters they leave out with null, so the paging
        /// defaults apply and no since filter is sent.
        /// </summary>
        public BounceMessages CampaignBounceMessages(string CampaignID)
        {
            return CampaignBounceMessages(CampaignID, null, null, null);
        }

        public BounceMessages CampaignBounceMessages(string CampaignID, int? Start, int? Limit)
        {
            return CampaignBounceMessages(CampaignID, Start, Limit, null);
        }

        public BounceMessages CampaignBounceMessages(string CampaignID, DateTime? Since)
        {
            return CampaignBounceMessages(CampaignID, null, null, Since);
        }

        /// <summary>
        /// Unlike the other calls, an empty "[]" reply gives an empty dictionary rather than null.
        /// </summary>
        public MCDict<string, ClickStats> CampaignClickStats(string CampaignID)
        {
            // Build Post Data
            Dictionary<string, string> parameterDict = new Dictionary<string, string>();
            parameterDict.Add("cid", CampaignID.Trim());

            string resultFromMc = SendMethodRequest("campaignClickStats", parameterDict);

            if (!resultFromMc.Equals("[]"))
            {
                JObject resultJSON = JObject.Parse(resultFromMc);
                if (resultJSON.SelectToken("error") != null)
                    throw new Exception(resultJSON.SelectToken("error").ToString());
                else
                {
                    var stats = new MCDict<string, ClickStats>();

                    // Every top-level property of the reply becomes a key whose clicks and unique
                    // values form its counts, so any top-level property without those two tokens
                    // would throw.
                    foreach (KeyValuePair<string, JToken> kv in resultJSON)
                    {
                        stats.Add(kv.Key, new ClickStats(Convert.ToInt32(kv.Value.SelectToken("clicks").ToString()), Convert.ToInt32(kv.Value.SelectToken("unique").ToString())));
                    }
                    return stats;
                }
            }
            else
                return new MCDict<string, ClickStats>();
        }
    }
}
