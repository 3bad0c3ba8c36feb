/*
 * Wraps two remote calls, one for template info and one for campaign listing, on the shared
 * PowerMailChimp partial class. Each method builds a string dictionary of request parameters and
 * passes it with a path to SendMethodRequest. It parses the reply as a JSON object, throws if an
 * "error" member is present, and then maps the members it knows onto typed results. Both campaign
 * methods map each campaign the same way; they differ in which parameters they send and in how
 * they handle a segment block that cannot be parsed.
 */
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        #region Templates

        /// <summary>
        /// Gets the template's default content, section names, source and preview for the given
        /// template id.
        /// </summary>
        public TemplateInfo GetTemplateInfo(int tid, Template_Info_Types_Options types)
        {
            Dictionary<string, string> additionalParams = new Dictionary<string, string>();
            additionalParams.Add("tid", tid.ToString());
            // With null options, no "type" is sent at all. With options whose Type is blank,
            // "user" is sent instead.
            if (types != null)
                additionalParams.Add("type", (String.IsNullOrWhiteSpace(types.Type) ? "user" : types.Type));
            var viewTemplateResponse = SendMethodRequest("/templates/info", additionalParams);

            var return_val = new TemplateInfo();

            var jsonResponse = JObject.Parse(viewTemplateResponse);
            // An error reply becomes a plain Exception carrying the error token's text, before any
            // member is read.
            if (jsonResponse.SelectToken("error") != null)
                throw new Exception(jsonResponse.SelectToken("error").ToString()); 

            // Any exception inside this loop is caught below. The method then returns the members
            // filled so far, so a partly built TemplateInfo can come back with no sign of failure.
            try
            {
                foreach (KeyValuePair<string, JToken> singleProperty in jsonResponse)
                {
                    string propertyname = singleProperty.Key;
                    JToken val = singleProperty.Value;
                    // Members are matched by exact name. Members with any other name are ignored,
                    // and a member that is absent leaves its property at its default.
                    if (propertyname == "default_content")
                    {
                        return_val.DefaultContent = new Dictionary<string, string>();
                        // Each child of default_content becomes one dictionary entry. The key
                        // comes from the child's text and the value from its values.
                        foreach (JToken trx in val)
                        {
                            var valuelist = trx.Values();
                            var propertyText = trx.ToString();
                            var content = string.Empty;
                            var sectionName = string.Empty;
                            // Every pass overwrites content, so only the last value read is kept
                            // as the section's content.
                            foreach (string value in valuelist)
                            {
                                content = value;
                            }
                            try
                            {
                                // The key is the text before the first colon of the property's
                                // JSON text without its quotes, e.g. "\"header\": \"<p>Hi</p>\""
                                // yields "header", as Sections names it.
                                sectionName = propertyText.Split(':')[0].Trim('"');
                            }
                            catch { }
                            // Dictionary.Add throws on a key already present. That exception ends
                            // parsing through the outer catch, and the method returns what was
                            // gathered up to then.
                            return_val.DefaultContent.Add(sectionName, content);
                        }
                    }
                    // Each element's ToString text is stored in order, one list entry per element.
                    if (propertyname == "sections")
                    {
                        return_val.Sections = new List<string>();
                        foreach (JToken trx in val)
                        {
                            var sectionname = trx.ToString();
                            return_val.Sections.Add(sectionname);
                        }
                    }
                    // Source and preview keep the token's full ToString text.
                    if (propertyname == "source")
                    {
                        return_val.Source = val.ToString();
                        
                    }
                    if (propertyname == "preview")
                    {
                        return_val.Preview = val.ToString();
                    }
                }
            }
            catch
            {
                return return_val;
            }
            return return_val;
        }

        #endregion

        #region Campaigns

        /// <summary>
        /// Looks up campaigns by a single id and returns the total reported by the server together
        /// with the mapped campaigns.
        /// </summary>
        public Campaigns Campaigns(string Campaign_ID)
        {
            Dictionary<string, string> additionalParams = new Dictionary<string, string>();
            // Trim runs before the request, so a null id throws here rather than being sent.
            additionalParams.Add("filters[campaign_id]", Campaign_ID.Trim());
            var viewListsResponse = SendMethodRequest("/campaigns/list", additionalParams);

            var jsonResponse = JObject.Parse(viewListsResponse);
            if (jsonResponse.SelectToken("error") != null)
                throw new Exception(jsonResponse.SelectToken("error").ToString()); 

            // The "data" array is re-parsed from its text. Each element becomes one
            // CampaignsDataItem, in the same order.
            var jsonLists = JArray.Parse(jsonResponse.SelectToken("data").ToString());

            MCList<CampaignsDataItem> campaigns = new MCList<CampaignsDataItem>();
            foreach (JToken campaign in jsonLists)
            {
                MCDateTime sendtime = new MCDateTime();
                // A blank send_time leaves the MCDateTime at its default. A non-blank one is
                // converted with Convert.ToDateTime, which uses the current culture.
                if (!string.IsNullOrWhiteSpace(campaign.SelectToken("send_time").ToString()))
                    sendtime.Value = Convert.ToDateTime(campaign.SelectToken("send_time").ToString());

                //Segment Options
                SegmentOptions segmentOpts = null;

                // An empty array, whose text is exactly "[]", means no segment, and SegmentOpts
                // stays null. This overload has no try around segment parsing, so a malformed
                // block throws out of the whole call.
                if (campaign.SelectToken("segment_opts") != null && !campaign.SelectToken("segment_opts").ToString().Equals("[]"))
                {
                    List<SegmentCondition> condition_List = new List<SegmentCondition>();
                    JObject reqsegment = JObject.Parse(campaign.SelectToken("segment_opts").ToString());
                    // Only "all" maps to all. Any other match value, including a missing-but-present
                    // empty one, maps to any.
                    Match match =  reqsegment.SelectToken("match").ToString() == "all" ? Match.AND : Match.OR;
                    if (reqsegment.SelectToken("conditions") != null)
                    {
                        JArray conditions_JArray = JArray.Parse(reqsegment.SelectToken("conditions").ToString());
                        foreach (JObject conditions_Jobject in conditions_JArray)
                        {
                            MCList<string> valueListSegment = new MCList<string>();
                            try
                            {
                                // Only a value that parses as a JSON array is split into entries.
                                // For example, ["a","b"] gives two entries and a plain "a" falls
                                // to the catch as one entry.
                                JArray value_List = JArray.Parse(conditions_Jobject.SelectToken("value").ToString());
                                foreach (JValue value in value_List)
                                {
                                    valueListSegment.Add(value.ToString());
                                }
                            }
                            catch
                            { valueListSegment.Add(conditions_Jobject.SelectToken("value").ToString()); }
                            
                            // The third argument is the number of values as text. For the
                            // two-entry example it is "2"; the values themselves go into ValueList
                            // on the next line.
                            SegmentCondition condition = new SegmentCondition(conditions_Jobject.SelectToken("field").ToString(), conditions_Jobject.SelectToken("op").ToString(), valueListSegment.Count.ToString());
                            condition.ValueList = valueListSegment;
                            condition_List.Add(condition);
                        }
                        segmentOpts = new SegmentOptions(match, condition_List);
                    }
                }
                // Status is parsed case-insensitively into the Status enum. A status name that has
                // no enum member makes Enum.Parse throw and ends the call.
                campaigns.Add(new CampaignsDataItem(
                    campaign.SelectToken("id").ToString(),
                    (Status)Enum.Parse(typeof(Status), campaign.SelectToken("status").ToString(), true),
                    campaign.SelectToken("title").ToString(),
                    sendtime)
                    { SegmentOpts = segmentOpts, });
            }
            // The total comes from the reply's "total" field, not from the count of mapped items.
            // It can be larger than the number of campaigns returned.
            return new Campaigns(Convert.ToInt32(jsonResponse.SelectToken("total").ToString()), campaigns);
        }

        /// <summary>
        /// Asks for the first page with a limit of 25.
        /// </summary>
        public Campaigns Campaigns(Filter Filters)
        {
            return Campaigns(Filters, 0, 25);
        }
        /// <summary>
        /// Lists campaigns matching the filter with paging. Only filter fields that are set are
        /// sent, and Filters itself must not be null.
        /// </summary>
        public Campaigns Campaigns(Filter Filters, int? Start, int? Limit)
        {
            Dictionary<string, string> additionalParams = new Dictionary<string, string>();

            if (!string.IsNullOrWhiteSpace(Filters.CampaignID))
                additionalParams.Add("filters[campaign_id]", Filters.CampaignID);

            // SendtimeStart feeds since_send_time and SendtimeEnd feeds before_send_time. The
            // format is a fixed "yyyy-MM-dd HH:mm:ss" string.
            if (Filters.SendtimeStart.HasValue)
                additionalParams.Add("filters[since_send_time]", Filters.SendtimeStart.Value.ToString("yyyy-MM-dd HH:mm:ss"));

            if (Filters.SendtimeEnd.HasValue)
                additionalParams.Add("filters[before_send_time]", Filters.SendtimeEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));

            // A null or negative start is sent as "0", so paging always begins at zero or later.
            additionalParams.Add("start", Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : "0") : "0");
            // A null limit, one of zero or below, or one above 1000 is replaced by "250". For
            // example, 1500 sends "250", while 500 sends "500" unchanged.
            additionalParams.Add("limit", Limit.HasValue ? (Limit.Value <= 0 || Limit.Value > 1000 ? "250" : Limit.Value.ToString()) : "250");

            if (!string.IsNullOrWhiteSpace(Filters.Status))
                additionalParams.Add("filters[status]", Filters.Status);

            var viewListsResponse = SendMethodRequest("/campaigns/list", additionalParams);

            var jsonResponse = JObject.Parse(viewListsResponse);
            if (jsonResponse.SelectToken("error") != null)
                throw new Exception(jsonResponse.SelectToken("error").ToString()); 

            var jsonLists = JArray.Parse(jsonResponse.SelectToken("data").ToString());

            MCList<CampaignsDataItem> campaigns = new MCList<CampaignsDataItem>();
            foreach (JToken campaign in jsonLists)
            {
                MCDateTime sendtime = new MCDateTime();
                if (!string.IsNullOrWhiteSpace(campaign.SelectToken("send_time").ToString()))
                    sendtime.Value = Convert.ToDateTime(campaign.SelectToken("send_time").ToString());

                //Segment Options
                SegmentOptions segmentOpts = null;
                // Unlike the id overload, any failure while reading segment_opts is swallowed
                // here. Because segmentOpts is assigned only after every condition is built, a
                // failure leaves it null and the campaign is still added.
                try
                {
                    if (campaign.SelectToken("segment_opts") != null && !campaign.SelectToken("segment_opts").ToString().Equals("[]"))
                    {
                        List<SegmentCondition> condition_List = new List<SegmentCondition>();
                        JObject reqsegment = JObject.Parse(campaign.SelectToken("segment_opts").ToString());
                        Match match = reqsegment.SelectToken("match").ToString() == "all" ? Match.AND : Match.OR;
                        if (reqsegment.SelectToken("conditions") != null)
                        {
                            JArray conditions_JArray = JArray.Parse(reqsegment.SelectToken("conditions").ToString());
                            foreach (JObject conditions_Jobject in conditions_JArray)
                            {
                                MCList<string> valueListSegment = new MCList<string>();
                                try
                                {
                                    JArray value_List = JArray.Parse(conditions_Jobject.SelectToken("value").ToString());
                                    foreach (JValue value in value_List)
                                    {
                                        valueListSegment.Add(value.ToString());
                                    }
                                }
                                catch
                                {
                                    // A value that is not an array is kept as a single entry.
                                    valueListSegment.Add(conditions_Jobject.SelectToken("value").ToString());
                                }
                                // The third argument is the value count as text, as in the id
                                // overload.
                                SegmentCondition condition = new SegmentCondition(conditions_Jobject.SelectToken("field").ToString(), conditions_Jobject.SelectToken("op").ToString(), valueListSegment.Count.ToString());
                                condition.ValueList = valueListSegment;
                                condition_List.Add(condition);
                            }
                            segmentOpts = new SegmentOptions(match, condition_List);
                        }
                    }
                }
                catch
                {
                }

                // These fields sit outside the try, so a missing id, status or title, or an
                // unknown status, still throws and ends the call.
                campaigns.Add(new CampaignsDataItem(
                    campaign.SelectToken("id").ToString(),
                    (Status)Enum.Parse(typeof(Status), campaign.SelectToken("status").ToString(), true),
                    campaign.SelectToken("title").ToString(),
                    sendtime)
                { SegmentOpts = segmentOpts, });
            }
            // As in the id overload, the total is the server's figure, which can exceed the number
            // of campaigns returned on this page.
            return new Campaigns(Convert.ToInt32(jsonResponse.SelectToken("total").ToString()), campaigns);
        }

        #endregion
    }
}
