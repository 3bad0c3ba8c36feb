/*
 * Fetches per-recipient email activity for one campaign from the remote service and turns the JSON
 * reply into an EmailStatsAIMAll that holds the reported total and a dictionary of action lists.
 * The full overload sets paging defaults, posts the request through SendMethodRequest and then
 * walks the reply, while the short overload passes nulls so those defaults apply.
 */
using System;

using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign.ReportData;

using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        public EmailStatsAIMAll CampaignEmailStatsAIMAll(string CampaignID, int? Start, int? Limit)
        {
            // Build Post Data
            Dictionary<string, string> parameterDict = new Dictionary<string, string>();
            parameterDict.Add("cid", CampaignID.Trim());
            // A missing, zero or negative Start is sent as "0", so paging always begins at a valid
            // offset.
            parameterDict.Add("start", (Start.HasValue) ? ((Start.Value <= 0) ? "0" : Start.Value.ToString()) : "0");
            // Limit falls back to "500" when it is absent, not positive, or 1000 and above; for
            // example 1200 sends "500" while 999 is sent as "999".
            parameterDict.Add("limit", (Limit.HasValue) ? ((Limit.Value <= 0 || Limit.Value >= 1000) ? "500" : Limit.Value.ToString()) : "500");
            string resultFromMc = SendMethodRequest("campaignEmailStatsAIMAll", parameterDict);
            // A bare "[]" reply means nothing came back, and the method returns null instead of an
            // object.
            if (!resultFromMc.Equals("[]"))
            {
                JObject resultJSON = JObject.Parse(resultFromMc);
                if (resultJSON.SelectToken("error") != null)
                    throw new Exception(resultJSON.SelectToken("error").ToString());
                else
                {
                    var actions = new MCDict<string, MCList<EmailAction>>(); //actions
                    // A total of "0" returns at once with the empty dictionary and skips parsing
                    // the data.
                    if (resultJSON.SelectToken("total").ToString().Equals("0"))
                    {
                        return new EmailStatsAIMAll(Convert.ToInt32(resultJSON.SelectToken("total").ToString()), actions);
                    }

                    if (resultJSON.SelectToken("data").ToString().Equals("[]"))
                    {
                        return new EmailStatsAIMAll(Convert.ToInt32(resultJSON.SelectToken("total").ToString()), actions);
                    }
                    else
                    {
                        JObject objActions = JObject.Parse(resultJSON.SelectToken("data").ToString());
                        // Each property of data becomes one dictionary entry: the property name is
                        // the key and its array of action objects becomes the list.
                        foreach (var token in objActions.Children())
                        {
                            var jvalue = ((JProperty)token).Value;
                            var actionList = new MCList<EmailAction>();

                            foreach (JObject emailAction in jvalue)
                            {
                                // The action text is matched to ActionType ignoring case, and
                                // Enum.Parse throws on text with no matching member, which ends
                                // the whole call.
                                ActionType action = (ActionType)Enum.Parse(typeof(ActionType), emailAction.SelectToken("action").ToString(), true);
                                MCDateTime timestamp = new MCDateTime();
                                // Convert.ToDateTime parses under the current culture, so a
                                // timestamp it cannot read throws.
                                timestamp.Value = Convert.ToDateTime(emailAction.SelectToken("timestamp").ToString());
                                actionList.Add(new EmailAction(action, timestamp, emailAction.SelectToken("url").ToString(), emailAction.SelectToken("ip").ToString()));
                            }
                            actions.Add(((JProperty)token).Name, actionList);
                        }
                        return new EmailStatsAIMAll(Convert.ToInt32(resultJSON.SelectToken("total").ToString()), actions);

                    }
                }
            }
            else
                return null;
        }

        public EmailStatsAIMAll CampaignEmailStatsAIMAll(string CampaignID)
        {
            return CampaignEmailStatsAIMAll(CampaignID, null, null);
        }
    }
}
