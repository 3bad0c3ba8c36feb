using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace TelriNia.PowerMailChimp.SL
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Get all unsubscribed email addresses for a campaign
        /// </summary>
        /// <param name="CId">campaign id</param>
        /// <param name="Start">optional - control paging of campaigns, number of the page to start at (use with limit), defaults to 0</param>
        /// <param name="Limit">optional - control paging of campaigns, number of items to return per page (up to 15000), defaults to 1000</param>
        public void CampaignUnsubscribes(string CId, int? Start, int? Limit)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // CId must not be null, because Trim is called on it. Surrounding whitespace is
            // removed before the id goes into the request.
            parameters.Add(MCConst.cid, CId.Trim());
            // A start of zero or below, or a null start, is sent as MCConst.def0. A positive start
            // is sent as its decimal text, so Start = 3 sends "3".
            parameters.Add(MCConst.start, Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : MCConst.def0) : MCConst.def0);
            // A limit of zero, below zero, or 15000 and above is not sent as given; it is replaced
            // by MCConst.max15000. A null limit sends MCConst.max1000 instead. So Limit = 20000
            // sends max15000, and Limit = 500 sends "500".
            parameters.Add(MCConst.limit, Limit.HasValue ? ((Limit.Value > 0) && (Limit.Value < 15000) ? Limit.Value.ToString() : MCConst.max15000) : MCConst.max1000);

            // MethodName is set before the post, which takes it along to name this call's reply.
            MethodName = MCConst.MCCampaignUnsubscribes;
            CallAPI(MCConst.MCCampaignUnsubscribes, parameters);
        }
        public void CampaignUnsubscribes(string CId)
        {
            CampaignUnsubscribes(CId, null, null);
        }
        /// <summary>
        /// Retrieve the most recent full bounce messages for a campaign. Messages can be paginated.
        /// </summary>
        /// <param name="CId">campaign id</param>
        /// <param name="Start">optional - control paging of campaigns, number of the page to start at (use with limit), defaults to 0</param>
        /// <param name="Limit">optional - control paging of campaigns, number of items to return per page (up to 51), defaults to 25</param>
        /// <param name="Since">optional - pull only messages since this time</param>
        public void CampaignBounceMessages(string CId, int? Start, int? Limit, DateTime? Since)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(MCConst.cid, CId.Trim());
            parameters.Add(MCConst.start, Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : MCConst.def0) : MCConst.def0);
            // Here the range is 1 to 50. Zero, negative values and 51 and above are replaced by
            // MCConst.max51, and a null limit sends MCConst.def25. For example, Limit = 60 sends
            // max51.
            parameters.Add(MCConst.limit, Limit.HasValue ? ((Limit.Value > 0) && (Limit.Value < 51) ? Limit.Value.ToString() : MCConst.max51) : MCConst.def25);
            // The since key is added only when a date is given. Without it the request carries no
            // date filter.
            if (Since.HasValue)
                parameters.Add(MCConst.since, string.Format(MCConst.SinceSqlFormat, Since.Value));

            MethodName = MCConst.MCCampaignBounceMessages;
            CallAPI(MCConst.MCCampaignBounceMessages, parameters);
        }
        public void CampaignBounceMessages(string CId)
        {
            CampaignBounceMessages(CId, null, null, null);
        }
        public void CampaignBounceMessages(string CId, int? Start, int? Limit)
        {
            CampaignBounceMessages(CId, Start, Limit, null);
        }
        public void CampaignBounceMessages(string CId, DateTime? Since)
        {
            CampaignBounceMessages(CId, null, null, Since);
        }
        /// <summary>
        /// Retrieve the email addresses that opened a campaign, with their open counts
        /// </summary>
        /// <param name="CId">campaign id</param>
        /// <param name="Start">optional - control paging of campaigns, number of the page to start at (use with limit), defaults to 0</param>
        /// <param name="Limit">optional - control paging of campaigns, number of items to return per page (up to 15000), defaults to 1000</param>
        public void CampaignOpenedAIM(string CId, int? Start, int? Limit)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(MCConst.cid, CId.Trim());
            parameters.Add(MCConst.start, Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : MCConst.def0) : MCConst.def0);
            // This uses the same limit rules as CampaignUnsubscribes: 1 to 14999 is sent as given,
            // out-of-range values send max15000, and null sends max1000.
            parameters.Add(MCConst.limit, Limit.HasValue ? ((Limit.Value > 0) && (Limit.Value < 15000) ? Limit.Value.ToString() : MCConst.max15000) : MCConst.max1000);

            MethodName = MCConst.MCCampaignOpenedAIM;
            CallAPI(MCConst.MCCampaignOpenedAIM, parameters);
        }

        public void CampaignOpenedAIM(string CId)
        {
            CampaignOpenedAIM(CId, null, null);
        }

        #region result operations

        /// <summary>
        /// Parses campaign statistics
        /// </summary>
        private Types.Campaign.Stats.PCStats ParseCampaignStats(string sjsonres)
        {
            // A reply equal to MCConst.emptyListStr is not parsed at all; this method then returns
            // null instead of an empty PCStats.
            if (!sjsonres.Equals(MCConst.emptyListStr))
            {

                JObject jo = JObject.Parse(sjsonres);
                Types.Campaign.MCDateTime mcBounceLastMessage = new Types.Campaign.MCDateTime();
                Types.Campaign.MCDateTime mcClickLastClick = new Types.Campaign.MCDateTime();
                // An error reply becomes a PCStats with every count at zero, empty dates and null
                // absplit and timewarp data. The message from GetErrorMessage goes into its last
                // field, so callers must check that field rather than expect an exception.
                if (jo.SelectToken(MCConst.ecode) != null)
                    return new Types.Campaign.Stats.PCStats(0, 0, 0, 0, 0, 0, 0, 0, mcBounceLastMessage,
                                0, 0, 0, 0, mcClickLastClick, 0, null, null, GetErrorMessage(jo.SelectToken(MCConst.ecode).ToString()));
                Types.Campaign.Stats.Absplit Absplit = null;
                Types.Campaign.MCDict<int, Types.Campaign.Stats.TimezoneStats> TimewarpData = null;

                // The absplit and timewarp tokens must be present. If either is missing, the
                // ToString call on the lookup result fails before parsing.
                // absplit is an empty array for a campaign without an A/B split, and an object
                // holding the split's counts for one. The empty array leaves Absplit null rather
                // than an object with all counts at zero.
                JToken absplit = JToken.Parse(jo.SelectToken(MCConst.stats_absplit).ToString());
                if (absplit.HasValues)
                {
                    Absplit = new Types.Campaign.Stats.Absplit(
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_bounces_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_bounces_b)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_forwards_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_forwards_b)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_abuse_reports_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_abuse_reports_b)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_unsubs_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_unsubs_b)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_recipient_clicks_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_recipient_clicks_b)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_forwards_opens_a)),
                        Convert.ToInt32(absplit.SelectToken(MCConst.stats_absplit_forwards_opens_b)));
                }

                JArray TimewarpItems = JArray.Parse(jo.SelectToken(MCConst.stats_timewarp).ToString());
                // An empty timewarp array leaves TimewarpData null rather than an empty
                // dictionary.
                if (TimewarpItems.Count > 0)
                {
                    TimewarpData = new Types.Campaign.MCDict<int, Types.Campaign.Stats.TimezoneStats>();
                    // The keys are the items' positions, 0, 1, 2 and so on, in reply order, not
                    // any value taken from the item.
                    int iTimewarpData = 0;

                    foreach (JToken TimewarpItem in TimewarpItems)
                    {
                        Types.Campaign.MCDateTime mcLastOpen = new Types.Campaign.MCDateTime();
                        // A blank lastopen string becomes default(DateTime) rather than a parse
                        // failure. Any other text must be readable by Convert.ToDateTime.
                        mcLastOpen.Value = string.IsNullOrWhiteSpace(TimewarpItem.SelectToken(MCConst.stats_timewarp_lastopen).ToString()) ? default(DateTime) : Convert.ToDateTime(TimewarpItem.SelectToken(MCConst.stats_timewarp_lastopen).ToString());
                        Types.Campaign.MCDateTime mcLastClick = new Types.Campaign.MCDateTime();
                        mcLastClick.Value = string.IsNullOrWhiteSpace(TimewarpItem.SelectToken(MCConst.stats_timewarp_lastclick).ToString()) ? default(DateTime) : Convert.ToDateTime(TimewarpItem.SelectToken(MCConst.stats_timewarp_lastclick).ToString());
                        Types.Campaign.Stats.TimezoneStats ts = new Types.Campaign.Stats.TimezoneStats(Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_opens)),
                            mcLastOpen,
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_unique_opens)),
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_clicks)),
                            mcLastClick,
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_unique_clicks)),
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_timewarp_unique_clicks)),
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_timewarp_bounces)),
                            Convert.ToInt32(TimewarpItem.SelectToken(MCConst.stats_timewarp_total)));
                        TimewarpData.Add(iTimewarpData++, ts);
                    }
                }

                Types.Campaign.MCDateTime mcLastOpenDate = new Types.Campaign.MCDateTime();
                // The top-level last open and last click dates reuse the timewarp key constants,
                // read here from the root object. A blank value gives default(DateTime).
                mcLastOpenDate.Value = string.IsNullOrWhiteSpace(jo.SelectToken(MCConst.stats_timewarp_lastopen).ToString()) ? default(DateTime) : Convert.ToDateTime(jo.SelectToken(MCConst.stats_timewarp_lastopen).ToString());
                Types.Campaign.MCDateTime mcLastClickDate = new Types.Campaign.MCDateTime();
                mcLastClickDate.Value = string.IsNullOrWhiteSpace(jo.SelectToken(MCConst.stats_timewarp_lastclick).ToString()) ? default(DateTime) : Convert.ToDateTime(jo.SelectToken(MCConst.stats_timewarp_lastclick).ToString());

                // A successful parse passes string.Empty as the error field. That is how a PCStats
                // without an error is told apart from the error result above.
                return new Types.Campaign.Stats.PCStats(
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_syntaxerrors).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_hardbounces).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_softbounces).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_unsubscribes).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_abuse_reports).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_forwards_count).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_forwards_opens).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_opens).ToString()),
                            mcLastOpenDate,
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_unique_opens).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_clicks).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_unique_clicks).ToString()),
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_users_who_clicked).ToString()),
                            mcLastClickDate,
                            Convert.ToInt32(jo.SelectToken(MCConst.stats_emails_sent).ToString()),
                            Absplit,
                            TimewarpData,
                            string.Empty
                            );
            }
            return null;
        }
        #endregion

        #region PCUnsubscribe - types def

        /// <summary>
        /// Parses the unsubscribed addresses of a campaign
        /// </summary>
        private Types.Campaign.Stats.Unsubscribes ParseUnsubscribes(string sjsonres)
        {
            JObject jo = JObject.Parse(sjsonres);
            // Unlike ParseCampaignStats, this parser throws on an error reply, and the exception
            // message is the raw error-code text.
            if (jo.SelectToken(MCConst.ecode) != null)
                throw new Exception(jo.SelectToken(MCConst.ecode).ToString());
            JArray itemsunsubscribe = JArray.Parse(jo.SelectToken(MCConst.data).ToString());
            // The data array is checked for an error code as well as the root object.
            if (itemsunsubscribe.SelectToken(MCConst.ecode) != null)
                throw new Exception(itemsunsubscribe.SelectToken(MCConst.ecode).ToString());
            Types.Campaign.MCList<Types.Campaign.Stats.UnsubscribesDataItem> lstUnsubscribes = new Types.Campaign.MCList<Types.Campaign.Stats.UnsubscribesDataItem>();
            // This single MCNull instance is assigned again in every loop pass and passed to each
            // item.
            Types.Campaign.MCNull<Types.List.UnsubscribeReason> reason = new Types.Campaign.MCNull<Types.List.UnsubscribeReason>();

            foreach (JToken items in itemsunsubscribe)
            {
                // A blank reason leaves HasValue false and the value at 0. Otherwise the reason
                // name is matched to UnsubscribeReason ignoring case.
                reason.HasValue = !string.IsNullOrWhiteSpace(items.SelectToken(MCConst.reason).ToString());
                reason.Value = !reason.HasValue ? default(Types.List.UnsubscribeReason) :
            (Types.List.UnsubscribeReason)Enum.Parse(typeof(Types.List.UnsubscribeReason), items.SelectToken(MCConst.reason).ToString(), true);

                lstUnsubscribes.Add(new Types.Campaign.Stats.UnsubscribesDataItem(items.SelectToken(MCConst.email_key).ToString(),
                    reason,
                    items.SelectToken(MCConst.reason_text).ToString()));
            }

            return new Types.Campaign.Stats.Unsubscribes((int)jo.SelectToken(MCConst.total), lstUnsubscribes);
        }
        #endregion

        #region PCBounceMessages - types def
        /// <summary>
        /// Parses the bounce messages of a campaign
        /// </summary>
        private Types.Campaign.Stats.BounceMessages ParseBounceMessages(string sjsonres)
        {
            JObject jo = JObject.Parse(sjsonres);
            if (jo.SelectToken(MCConst.ecode) != null)
                throw new Exception(jo.SelectToken(MCConst.ecode).ToString());
            JArray items = JArray.Parse(jo.SelectToken(MCConst.data).ToString());
            Types.Campaign.MCList<Types.Campaign.Stats.BounceMessage> lstBounceMessages = new Types.Campaign.MCList<Types.Campaign.Stats.BounceMessage>();

            // This single MCDateTime instance is assigned again in every loop pass and passed to
            // each BounceMessage.
            Types.Campaign.MCDateTime date = new Types.Campaign.MCDateTime();
            foreach (JToken item in items)
            {
                // A blank date becomes default(DateTime). Any other text goes through
                // Convert.ToDateTime and fails if it cannot be read.
                date.Value = (string.IsNullOrWhiteSpace(item.SelectToken(MCConst.date).ToString()) ?
            default(DateTime) : Convert.ToDateTime(item.SelectToken(MCConst.date).ToString()));

                lstBounceMessages.Add(new Types.Campaign.Stats.BounceMessage(
                    date,
                    item.SelectToken(MCConst.email_key).ToString(),
                    item.SelectToken(MCConst.message_key).ToString()
                ));
            }

            return new Types.Campaign.Stats.BounceMessages((int)jo.SelectToken(MCConst.total), lstBounceMessages);
        }
        #endregion

        #region PCReportOpenedAIM - types def
        /// <summary>
        /// Parses the addresses that opened a campaign
        /// </summary>
        private Types.Campaign.ReportData.OpenedAIM ParseOpenedAIM(string sjsonres)
        {
            JObject jo = JObject.Parse(sjsonres);
            // An error reply throws with the error-code text as its message, the same way as the
            // other list parsers.
            if (jo.SelectToken(MCConst.ecode) != null)
                throw new Exception(jo.SelectToken(MCConst.ecode).ToString());
            JArray items = JArray.Parse(jo.SelectToken(MCConst.data).ToString());

            Types.Campaign.MCList<Types.Campaign.ReportData.OpensData> lstOpenedAIM = new Types.Campaign.MCList<Types.Campaign.ReportData.OpensData>();

            foreach (JToken item in items)
            {
                lstOpenedAIM.Add(new Types.Campaign.ReportData.OpensData(
                    item.SelectToken(MCConst.email_key).ToString(),
                    Convert.ToInt32(item.SelectToken(MCConst.opens_key).ToString()))
                      );
            }
            return new Types.Campaign.ReportData.OpenedAIM((int)jo.SelectToken(MCConst.total), lstOpenedAIM);
        }
        #endregion
    }
}
