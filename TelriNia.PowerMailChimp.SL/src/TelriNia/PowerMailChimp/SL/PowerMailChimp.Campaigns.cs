using System;
using System.Windows.Browser;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Collections.Generic;
using static TelriNia.PowerMailChimp.SL.Types.Campaign;
using static TelriNia.PowerMailChimp.SL.Types.Campaign.Stats;
using SL.Extras;

namespace TelriNia.PowerMailChimp.SL
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// This method will return all the Campaign lists in Target MailChimp account. It will return Campaign Lists in CampaignList object.
        /// </summary>
        /// <param name="Result"></param>
        /// <returns></returns>
        private CampaignList ParseCampaignList(String Result)
        {
            CampaignList Cl = new CampaignList();
            JObject objResult = JObject.Parse(Result);
                        
            if (objResult.SelectToken("error") != null)
            {
                // On an error response, the list is returned with only Error set and no Data.
                Cl.Error = GetErrorMessage(objResult.SelectToken("error").ToString());
                return Cl;
            }
            else
            {
                CampaignData cd = new CampaignData();
                // Get total objects.
                if (objResult.SelectToken("total") != null)
                Cl.Total = (int)objResult.SelectToken("total");
                else
                Cl.Total = 0;

                // data is expected to be an array. The total stays whatever the response reported,
                // even if the array is empty.
                JArray myCampaignList = JArray.Parse(objResult.SelectToken("data").ToString());
                // Check that List has items
                if (!myCampaignList.HasValues)
                    return Cl;
                foreach (JToken jt in myCampaignList)
                {

                    // Get basic campaign info.
                    cd.Id = (string)jt.SelectToken("id");
                    cd.Title = (string)jt.SelectToken("title");
                    cd.Status = (string)jt.SelectToken("status");
                    cd.Type = (string)jt.SelectToken("type");
                    cd.ListId = (string)jt.SelectToken("list_id");
                    cd.SendTime = (string)jt.SelectToken("send_time");


                    // segment_opts may be absent or an explicit JSON null. A null token prints as
                    // "null", so both cases skip segment parsing and leave SegmentOptions empty.
                    if (!((jt.SelectToken("segment_opts") == null) || (jt.SelectToken("segment_opts").ToString().Equals("null"))))
                    {
                        //check if json array or not
                        JArray segmentArray;
                        // segment_opts comes either as one object or as an array of objects. An
                        // array parse is tried first, and a parse failure is taken to mean the
                        // single-object form.
                        try
                        {
                            segmentArray = JArray.Parse(jt.SelectToken("segment_opts").ToString());
                        }
                        catch (Exception)
                        {
                            segmentArray = null;
                        }

                        if (segmentArray == null)
                        {
                            JObject properties = JObject.Parse(jt.SelectToken("segment_opts").ToString());
                            if (properties != null)
                            {

                                cd.SegmentOptions.Add(GetSegmentOption(properties));
                            }

                        }
                        else
                        {
                            for (int i = 0; i < segmentArray.Count; i++)
                            {
                                // Each element is read back through an indexed path on the
                                // original token, so element i of segmentArray matches
                                // segment_opts[i].
                                JObject properties = (JObject)jt.SelectToken(String.Format("segment_opts[{0}]", i));
                                if (properties != null)
                                {

                                    cd.SegmentOptions.Add(GetSegmentOption(properties));

                                }
                            }
                           
                        }
                    }

                    // For some reason ResultList.Add(cd) was saving link instead of copy for whole list.
                    // This is a workaround to insert new.
                    Cl.Data.Add(cd);
                    // A fresh CampaignData is needed after each add. Reusing one instance would
                    // leave every entry in Data pointing at the same object, so all entries would
                    // show the last campaign, and its SegmentOptions would hold the segments of
                    // every campaign.
                    cd = new CampaignData();

                }
                return Cl;
            }

        }

        private SegmentOptions GetSegmentOption(JToken properties)
        {
            string strMatch = (string)properties.SelectToken("match");
            Match match;
            // Only "any" maps to OR. Any other value, including a missing match, gives AND.
            if (strMatch == "any")
            {
                match = Match.OR;
            }
            else
            {
                match = Match.AND;
            }

            List<SegmentCondition> conditions = new List<SegmentCondition>();
            
            JToken conditionsToken = properties.SelectToken("conditions");
            // conditions is expected to be an array. Each entry is read through indexed paths on
            // the original token.
            JArray conditionsArray = JArray.FromObject(conditionsToken);
            

            for (int j = 0; j < conditionsArray.Count; j++)
            {
                //for each condition, read header info first
                string field = (string)conditionsToken.SelectToken(String.Format("[{0}].field", j));
                string condition_type = (string)conditionsToken.SelectToken(String.Format("[{0}].condition_type", j));
                JToken valuetoken = conditionsToken.SelectToken(String.Format("[{0}].value", j));

                // then parse values
                List<string> value = new List<string>();
                bool isarray = false;
                JArray valuesArray = null;
                // A condition value can be a scalar or an array. FromObject throws for a scalar,
                // and the catch routes that case to the single-value branch.
                try
                {
                    valuesArray = JArray.FromObject(valuetoken);
                }
                catch (Exception ex)
                {
                    valuesArray = null;
                }
                if (valuesArray == null)
                {
                    string strValue = valuetoken.ToString();
                    // For a CAMPAIGN condition whose value is JSON null, the fourth entry of
                    // getcampaignidtypes() is used in its place, so the condition still carries a
                    // value.
                    if ((field == "CAMPAIGN") && (strValue == "null"))
                        strValue = CampaignConditionHelper.getcampaignidtypes()[3];
                    value.Add(strValue);
                    // isarray tells SegmentCondition whether the value came as a list or as one
                    // string. A one-element array still counts as an array.
                    isarray = false;
                }
                else
                {
                    for (int i = 0; i < valuesArray.Count; i++)
                    {
                        value.Add((string)valuetoken.SelectToken(String.Format("[{0}]", i)));
                    }
                    isarray = true;
                }


                string op = "";
                // op is read per condition. When the condition has no op, it stays as an empty
                // string rather than null.
                try
                {
                    op = (string)conditionsToken.SelectToken(String.Format("[{0}].op", j));

                }
                catch (Exception e)
                {
                    op = "";
                }
                // Conditions keep the order in which the response listed them.
                conditions.Add(new SegmentCondition(field, condition_type, value, op, isarray));
            }

            return new SegmentOptions(match, conditions);
        }

        /// <summary>
        /// Send a test of a campaign to the given e-mail addresses
        /// </summary>
        /// <param name="cid">The Campaign id to test.</param>
        /// <param name="test_emails">The e-mail addresses to send the test to.</param>

        public void CampaignSendTest(string cid, List<string> test_emails)
        {

            Dictionary<string, string> Params = new Dictionary<string, string>();


            //Some Mandatory Parameter
            Params.Add("cid", cid.Trim());


            int stepcount = 0;
            foreach (var str in test_emails)
            {
                // Addresses go out as indexed keys, test_emails[0], test_emails[1] and so on, in
                // list order.
                Params.Add("test_emails[" + stepcount + "]", str);
                stepcount += 1;
            }

            MethodName = "campaignSendTest";

            CallAPI(MethodName, Params);
        }
        private CampaignResult ParseCampaignResult(string Result)
        {
            bool status;
            string message = "";
            // These calls answer with a bare true or false on success. Anything else is treated as
            // an error object.
            if (bool.TryParse(Result, out status))
            {
                return new CampaignResult { Success = status, Message = message };
            }
            else
            {
                // If the body is not JSON, or has no error token, the failure is still reported,
                // with an empty message.
                try
                {
                    JObject objResult = JObject.Parse(Result);
                    message = GetErrorMessage(objResult.SelectToken("error").ToString());
                }
                catch (Exception)
                {
                    message = "";
                }
                return new CampaignResult { Success = false, Message = message };
            }
        }
        /// <summary>
        /// Send a campaign immediately, regardless of list size.
        /// Please make careful use of this in your automations, as it could quickly hit send-limits for new accounts.
        /// </summary>
        /// <param name="cid">The Campaign id to send.</param>

        public void CampaignSendNow(string cid)
        {

            Dictionary<string, string> Params = new Dictionary<string, string>();


            //Some Mandatory Parameter
            Params.Add("cid", cid.Trim());

            MethodName = "campaignSendNow";

            CallAPI(MethodName, Params);
        }

        private CampaignResult ParseCampaignNow(string Result)
        {
            bool status;
            string message = "";
            if (bool.TryParse(Result, out status))
            {
                return new CampaignResult { Success = status, Message = message };
            }
            else
            {
                try
                {
                    JObject objResult = JObject.Parse(Result);
                    message = GetErrorMessage(objResult.SelectToken("error").ToString());
                }
                catch (Exception)
                {
                    message = "";
                }
                return new CampaignResult { Success = false, Message = message };
            }
        }

        /// <summary>
        /// Schedule a campaign to be sent in the future
        /// </summary>
        /// <param name="cid">The Campaign id to schedule.</param>
        /// <param name="schedule_time">The schedule_time for the campaign – UTC time in 'YYYY-MM-DD HH:II:SS' format (24hr).</param>
        /// <param name="schedule_time_b">The schedule_time_b for the campaign - ONLY valid for ABSplit campaigns. UTC time in 'YYYY-MM-DD HH:II:SS' format (24hr).</param>
        public void CampaignSchedule(string cid, string schedule_time, string schedule_time_b)
        {

            Dictionary<string, string> Params = new Dictionary<string, string>();

            string schedule_date_time = String.Format("{0:yyyy-MM-dd HH:00:00}", schedule_time);
            //Some Mandatory Parameter
            Params.Add("cid", cid.Trim());
            // The schedule time is sent under its own key. schedule_time_b is added only when it
            // is non-empty.
            Params.Add("schedule_time", schedule_date_time);

            //optional parameter
            if (!String.IsNullOrEmpty(schedule_time_b))
            {
                string strTimeB = String.Format("{0:yyyy-MM-dd HH:00:00}", schedule_time_b);
                Params.Add("schedule_time_b", strTimeB);
            }

            MethodName = "campaignSchedule";

            CallAPI(MethodName, Params);
        }
        private CampaignResult ParseCampaignSchedule(string Result)
        {
            bool status;
            string message = "";
            if (bool.TryParse(Result, out status))
            {
                return new CampaignResult { Success = status, Message = message };
            }
            else
            {
                try
                {
                    JObject objResult = JObject.Parse(Result);
                    message = GetErrorMessage(objResult.SelectToken("error").ToString());
                }
                catch (Exception)
                {
                    message = "";
                }
                return new CampaignResult { Success = false, Message = message };
            }
        }
        /// <summary>
        /// Unschedule a campaign that is scheduled to be sent in the future
        /// </summary>
        /// <param name="cid">The Campaign id to unschedule.</param>

        public void CampaignUnSchedule(string cid)
        {

            Dictionary<string, string> Params = new Dictionary<string, string>();


            //Some Mandatory Parameter
            Params.Add("cid", cid.Trim());

            MethodName = "campaignUnschedule";

            CallAPI(MethodName, Params);
        }

        private CampaignResult ParseCampaignUnSchedule(string Result)
        {
            bool status;
            string message = "";
            if (bool.TryParse(Result, out status))
            {
                return new CampaignResult { Success = status, Message = message };
            }
            else
            {
                try
                {
                    JObject objResult = JObject.Parse(Result);
                    message = GetErrorMessage(objResult.SelectToken("error").ToString());
                }
                catch (Exception)
                {
                    message = "";
                }
                return new CampaignResult { Success = false, Message = message };
            }
        }

        /// <summary>
        /// Get the list of members who have been sent a campaign,
        /// along with their unique email address and single-field merge vars. 
        /// If a member is on a list with doubleoptin on, 
        /// but has yet to confirm their subscription they will not show up as a recipient to a campaign. 
        /// </summary>
        /// <param name="CId">The Campaign id to get member info for.</param>
        /// <param name="Status">The status to get members for - one of( 'sent', 'hard', 'soft' ), defaults to 'sent'</param>
        /// <param name="Start">optional - for large data sets, the page number to start at - defaults to 1st page of data (page 0)</param>
        /// <param name="Limit">optional - for large data sets, the number of results to return - defaults to 3000, upper limit set at 15000</param>
        public void CampaignMembers(string CId, string Status, int? Start, int? Limit)
        {
            Dictionary<string, string> Params = new Dictionary<string, string>();
            Params.Add("cid", CId.Trim());
            // A null or negative page falls back to page 0. For example, Start = -2 sends "0" and
            // Start = 4 sends "4".
            Params.Add("start", (Start == null || Start <= 0) ? "0" : Start.Value.ToString());
            // A null Limit sends 3000. A Limit of 0 or less sends 1000, and one of 15000 or more
            // sends the upper limit 15000. So Limit = 20000 gives "15000", and 500 gives "500".
            Params.Add("limit", Limit == null ? "3000" : ((Limit <= 0) ? "1000" : (Limit >= 15000) ? "15000" : Limit.Value.ToString()));
            // A blank status is left out so the service applies its own default.
            if(!String.IsNullOrWhiteSpace(Status))
            Params.Add("status", Status);

            MethodName = "campaignMembers";
            CallAPI(MethodName, Params);
        }


        /// <summary>
        /// Get the list of members who have been sent a campaign,
        /// along with their unique email address and single-field merge vars. 
        /// If a member is on a list with doubleoptin on, but has yet to confirm 
        /// their subscription they will not show up as a recipient to a campaign.
        /// Status will default to <b>'sent'</b>. Start page defaults to 1st page of data (page 0).Limit results returned defaults to 3000 with upper limit set at 15000. 
        /// </summary>
        /// <param name="CId">The Campaign id to get member info for.</param>
        /// <param name="Status">The status to get members for - one of( 'sent', 'hard', 'soft' ), defaults to 'sent'</param>
        public void CampaignMembers(string CId, string Status)
        {
            CampaignMembers(CId, Status, null, null);
        }


        /// <summary>
        /// Get the list of members who have been sent a campaign,
        /// along with their unique email address and single-field merge vars. 
        /// If a member is on a list with doubleoptin on, but has yet to confirm 
        /// their subscription they will not show up as a recipient to a campaign.
        /// Status will default to <b>'sent'</b>. Start page defaults to 1st page of data (page 0).Limit results returned defaults to 3000 with upper limit set at 15000. 
        /// </summary>
        /// <param name="Start">optional - for large data sets, the page number to start at - defaults to 1st page of data (page 0)</param>
        /// <param name="Limit">optional - for large data sets, the number of results to return - defaults to 3000, upper limit set at 15000</param>
        public void CampaignMembers(string CId, int? Start, int? Limit)
        {
            // An empty status means no status parameter is added.
            CampaignMembers(CId, string.Empty, Start, Limit);
        }

        /// <summary>
        /// Get the list of members who have been sent a campaign,
        /// along with their unique email address and single-field merge vars. 
        /// If a member is on a list with doubleoptin on, but has yet to confirm 
        /// their subscription they will not show up as a recipient to a campaign.
        /// Status will default to <b>'sent'</b>. Start page defaults to 1st page of data (page 0).Limit results returned defaults to 3000 with upper limit set at 15000. 
        /// </summary>

        public void CampaignMembers(string CId)
        {
            // All optional values are passed as empty or null, so the defaults in the full
            // overload apply.
            CampaignMembers(CId, string.Empty, null, null);

        }

        private Members ParseCampaignMembers(string Result)
        {
            // An empty JSON array as the response yields null. This differs from total = 0, which
            // yields a Members object with an empty list.
            if(Result.Equals("[]"))
                return null;
            JObject objResult = JObject.Parse(Result);

            if (objResult.SelectToken("error") != null)
            {
                return new Members(0, null, GetErrorMessage(objResult.SelectToken("error").ToString()));
            }
            else
            {
                var listMembersItem = new MCList<MembersDataItem>();
                // total is compared as text, so only a literal 0 takes this early return.
                if (objResult.SelectToken("total").ToString().Equals("0"))
                    return new Members(System.Convert.ToInt32(objResult.SelectToken("total").ToString()), listMembersItem, string.Empty);

                JArray myStatusList = JArray.Parse(objResult.SelectToken("data").ToString());

                foreach (JToken jt in myStatusList)
                {

                    // Status names are matched to SendStatus ignoring case. A name with no
                    // matching member makes Enum.Parse throw.
                    var status = (SendStatus)Enum.Parse(typeof(SendStatus), jt.SelectToken("status").ToString(), true);
                    listMembersItem.Add(
                            new MembersDataItem(
                                    jt.SelectToken("email").ToString(),
                                    status,
                                    jt.SelectToken("group").ToString(),
                                    jt.SelectToken("daypart").ToString()
                                )
                        );
                }
               return new Members(System.Convert.ToInt32(objResult.SelectToken("total").ToString()), listMembersItem, string.Empty);
            }
        }


        /// <summary>
        /// Get detailed stats about an email campaign.
        /// </summary>
        /// <param name="CId">The Campaign id to get stats for.</param>
        public void CampaignStats(string CId)
        {

            Dictionary<string, string> Params = new Dictionary<string, string>();

            Params.Add("cid", CId.Trim());

            //campaignStats
            MethodName = "campaignStats";

            // Call Method
            CallAPI(MethodName, Params);
        }


    }
}
