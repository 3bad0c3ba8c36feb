/*
 * Calls the remote "lists/list" and "lists/member-info" methods through SendMethodRequest and
 * turns their JSON replies into typed result objects. Each method parses the reply with
 * Newtonsoft's JObject and throws a plain Exception carrying the "error" token's text when the
 * reply has one at the top level. It then copies the fields into new objects, using fixed defaults
 * for absent keys. The parameterless Lists overload passes an empty filter dictionary to the
 * filtered one.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using Newtonsoft.Json.Linq;
using Microsoft.Xrm.Sdk;

using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.List;

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Takes a dictionary of filters.
        /// </summary>
        public MCList Lists(Dictionary<string, string> Filters)
        {
            // Filters goes to SendMethodRequest unchanged, and the reply must be a JSON object or
            // JObject.Parse throws.
            JObject parsed = JObject.Parse(SendMethodRequest("lists/list", Filters));

            // The error check runs before "total" is read, so a failed call ends here with the
            // service's message.
            if (parsed.SelectToken("error") != null)
            {
                throw new Exception(parsed.SelectToken("error").ToString());
            }

            MCList ListInfo = new MCList();
            Data tempData = new Data();
            Stats tempStats = new Stats();

            // The reply must carry an integer "total" even when no lists match.
            ListInfo.Total = Convert.ToInt32(parsed.SelectToken("total").ToString());
            // With "data" absent or empty, a fresh MCList is returned instead of ListInfo, so the
            // Total just read is not carried over.
            if (parsed.SelectToken("data") == null || parsed.SelectToken("data").HasValues == false)
            {
                return new MCList();
            }
            JArray data = JArray.Parse(parsed.SelectToken("data").ToString());
            foreach (JToken item in data)
            {
                // Only an absent key falls back to a default: empty text for strings, -1 for
                // Web_id, true for the two booleans and 2 for List_rating.
                tempData.Id = item.SelectToken("id") != null ? item.SelectToken("id").ToString() : string.Empty;
                tempData.Web_id = item.SelectToken("web_id") != null ? Convert.ToInt32(item.SelectToken("web_id").ToString()) : -1;
                tempData.Name = item.SelectToken("name") != null ? item.SelectToken("name").ToString() : string.Empty;
                tempData.Date_created = item.SelectToken("date_created") != null ? item.SelectToken("date_created").ToString() : string.Empty;
                // Newtonsoft renders JSON booleans as "True" or "False", which Convert.ToBoolean
                // accepts.
                tempData.Email_type_option = item.SelectToken("email_type_option") != null ? Convert.ToBoolean(item.SelectToken("email_type_option").ToString()) : true;
                tempData.Use_awesomebar = item.SelectToken("use_awesomebar") != null ? Convert.ToBoolean(item.SelectToken("use_awesomebar").ToString()) : true;
                tempData.Default_from_name = item.SelectToken("default_from_name") != null ? item.SelectToken("default_from_name").ToString() : string.Empty;
                tempData.Default_from_email = item.SelectToken("default_from_email") != null ? item.SelectToken("default_from_email").ToString() : string.Empty;
                tempData.Default_subject = item.SelectToken("default_subject") != null ? item.SelectToken("default_subject").ToString() : string.Empty;
                tempData.Default_language = item.SelectToken("default_language") != null ? item.SelectToken("default_language").ToString() : string.Empty;
                tempData.List_rating = item.SelectToken("list_rating") != null ? Convert.ToDecimal(item.SelectToken("list_rating").ToString()) : 2;
                // When stats is missing or empty, tempStats keeps its freshly constructed values
                // and is still added below.
                if (item.SelectToken("stats") != null && item.SelectToken("stats").HasValues)
                {
                    JObject statParsed = JObject.Parse(item.SelectToken("stats").ToString());
                    tempStats.Member_count = statParsed.SelectToken("member_count") != null ? Convert.ToInt32(statParsed.SelectToken("member_count").ToString()) : -1;
                    tempStats.Unsubscribe_count = statParsed.SelectToken("unsubscribe_count") != null ? Convert.ToInt32(statParsed.SelectToken("unsubscribe_count").ToString()) : -1;
                    tempStats.Cleaned_count = statParsed.SelectToken("cleaned_count") != null ? Convert.ToInt32(statParsed.SelectToken("cleaned_count").ToString()) : -1;
                    tempStats.Member_count_since_send = statParsed.SelectToken("member_count_since_send") != null ? Convert.ToInt32(statParsed.SelectToken("member_count_since_send").ToString()) : -1;
                    tempStats.Cleaned_count_since_send = statParsed.SelectToken("cleaned_count_since_send") != null ? Convert.ToInt32(statParsed.SelectToken("cleaned_count_since_send").ToString()) : -1;
                    tempStats.Campaign_count = statParsed.SelectToken("campaign_count") != null ? Convert.ToInt32(statParsed.SelectToken("campaign_count").ToString()) : -1;
                    tempStats.Grouping_count = statParsed.SelectToken("grouping_count") != null ? Convert.ToInt32(statParsed.SelectToken("grouping_count").ToString()) : -1;
                    tempStats.Group_count = statParsed.SelectToken("group_count") != null ? Convert.ToInt32(statParsed.SelectToken("group_count").ToString()) : -1;
                    tempStats.Merge_var_count = statParsed.SelectToken("merge_var_count") != null ? Convert.ToInt32(statParsed.SelectToken("merge_var_count").ToString()) : -1;
                    // Rates go through decimal and then Convert.ToInt32, which rounds to the
                    // nearest even integer, so 0.7 becomes 1, 2.5 becomes 2 and 3.5 becomes 4.
                    tempStats.Avg_sub_rate = statParsed.SelectToken("avg_sub_rate") != null ? Convert.ToInt32(Convert.ToDecimal(statParsed.SelectToken("avg_sub_rate").ToString())) : -1;
                    tempStats.Avg_unsub_rate = statParsed.SelectToken("avg_unsub_rate") != null ? Convert.ToInt32(Convert.ToDecimal(statParsed.SelectToken("avg_unsub_rate").ToString())) : -1;
                    tempStats.Target_sub_rate = statParsed.SelectToken("target_sub_rate") != null ? Convert.ToInt32(Convert.ToDecimal(statParsed.SelectToken("target_sub_rate").ToString())) : -1;
                    // Same conversion with the test inverted, still giving -1 when the key is
                    // absent.
                    tempStats.Open_rate = statParsed.SelectToken("open_rate") == null ? -1 : Convert.ToInt32(Convert.ToDecimal(statParsed.SelectToken("open_rate").ToString()));
                    tempStats.Click_rate = statParsed.SelectToken("click_rate") == null ? -1 : Convert.ToInt32(Convert.ToDecimal(statParsed.SelectToken("click_rate").ToString()));
                }

                // Each Data built here gets exactly one Stats entry.
                tempData.Stats.Add(tempStats);
                ListInfo.Data.Add(tempData);

                // Both temporaries are reassigned so the next item starts from default values.
                tempStats = new Stats();
                tempData = new Data();
            }
                return ListInfo;
        }

        /// <summary>
        /// Gets all lists with no filters
        /// </summary>
        public MCList Lists()
        {
            // Same request and parsing as the filtered overload, with no filter entries sent.
            return Lists(new Dictionary<string, string>());
        }

        /// <summary>
        /// Gets member info for the given emails on a specific list
        /// </summary>
        public MemberInfo ListMemberInfo(string ListID, IEnumerable<string> Emails)
        {
            Dictionary<string, string> args = new Dictionary<string, string>();

            // Both start as empty-string JValues and are replaced before they are read.
            JToken segmentsToken = string.Empty;
            JToken clientToken = string.Empty;

            JObject mergeVarsObject = new JObject();
            JObject geoObject = new JObject();

            MCList<MemberInfoDataItem> data = new MCList<MemberInfoDataItem>();
            MCList<EmailError> errors = new MCList<EmailError>();
            MCList<MemberStaticSegment> segments = new MCList<MemberStaticSegment>();
            MCList<Client> clients = new MCList<Client>();

            Geo geoInfo = null;

            bool hasSegs, hasClients, hasGeo;

            int i = 0;
            // ListID must not be null, since Trim is called on it directly.
            args.Add("id", ListID.Trim());
            foreach (string email in Emails)
            {
                // The index makes each key distinct, so two emails send "emails[0][email]" and
                // "emails[1][email]", and a repeated address does not collide in the dictionary.
                args.Add("emails[" + i++ + "][email]", email);
            }

            string json = SendMethodRequest("lists/member-info", args);
            JObject parsed = JObject.Parse(json);

            if (parsed.SelectToken("error") != null)
            {
                throw new Exception(parsed.SelectToken("error").ToString());
            }

            // A reply without "data" fails here, after the top-level error check.
            JArray datArr = JArray.Parse(parsed.SelectToken("data").ToString());

            // These are filled field by field without construction, which the compiler allows only
            // for structs, so each MemberInfoDataItem receives its own copy.
            MCDateTime timestamp;
            MCDateTime infoChanged;
            foreach (JToken item in datArr)
            {
                // A per-email error is collected into errors instead of being thrown, so one bad
                // address does not stop the rest.
                if (item.SelectToken("error") != null)
                {
                    errors.Add(new Types.List.EmailError(item.SelectToken("email").ToString(), item.SelectToken("error").ToString()));
                }
                else
                {
                    // A blank timestamp becomes DateTime.MinValue. Otherwise the text is parsed
                    // with the current culture.
                    timestamp.Value = string.IsNullOrWhiteSpace(item.SelectToken("timestamp").ToString()) ? DateTime.MinValue : Convert.ToDateTime(item.SelectToken("timestamp").ToString());
                    infoChanged.Value = string.IsNullOrWhiteSpace(item.SelectToken("info_changed").ToString()) ? DateTime.MinValue : Convert.ToDateTime(item.SelectToken("info_changed").ToString());
                    // Only these five merge fields are copied, and a missing one becomes empty
                    // text, while any other merge keys are dropped.
                    mergeVarsObject = JObject.Parse(item.SelectToken("merges").ToString());
                    Merges mergeVars = new Merges();
                    mergeVars.Add("FNAME", mergeVarsObject.SelectToken("FNAME") != null ? mergeVarsObject.SelectToken("FNAME").ToString() : string.Empty);
                    mergeVars.Add("LNAME", mergeVarsObject.SelectToken("LNAME") != null ? mergeVarsObject.SelectToken("LNAME").ToString() : string.Empty);
                    mergeVars.Add("COMPANY_NAME", mergeVarsObject.SelectToken("COMPANY_NAME") != null ? mergeVarsObject.SelectToken("COMPANY_NAME").ToString() : string.Empty);
                    mergeVars.Add("MOBILE_NUMBER", mergeVarsObject.SelectToken("MOBILE_NUMBER") != null ? mergeVarsObject.SelectToken("MOBILE_NUMBER").ToString() : string.Empty);
                    mergeVars.Add("PHONE_NUMBER", mergeVarsObject.SelectToken("PHONE_NUMBER") != null ? mergeVarsObject.SelectToken("PHONE_NUMBER").ToString() : string.Empty);
                    // Geo is skipped when empty or when its JSON text contains "error" anywhere,
                    // including inside a value.
                    hasGeo = item.SelectToken("geo").HasValues && !item.SelectToken("geo").ToString().Contains("error");
                    // It is reset for every member so one member's location is not passed to the
                    // next.
                    geoInfo = null;
                    if (hasGeo)
                    {
                        geoObject = JObject.Parse(item.SelectToken("geo").ToString());
                        // Constructor order is latitude, longitude, gmtoff, dstoff, timezone, cc,
                        // region, and every key must be present.
                        geoInfo = new Types.List.Geo(Convert.ToDouble(geoObject.SelectToken("latitude").ToString()), Convert.ToDouble(geoObject.SelectToken("longitude").ToString()), Convert.ToInt32(geoObject.SelectToken("gmtoff").ToString()), Convert.ToInt32(geoObject.SelectToken("dstoff").ToString()), geoObject.SelectToken("timezone").ToString(), geoObject.SelectToken("cc").ToString(), geoObject.SelectToken("region").ToString());
                    }
                    // Clients is read as a single object, so each member gets at most one Client.
                    hasClients = item.SelectToken("clients").HasValues && !item.SelectToken("clients").ToString().Contains("error");
                    // A new list is created for each member because the previous one was handed to
                    // the previous data item.
                    clients = new MCList<Client>();
                    if (hasClients)
                    {
                        clientToken = JObject.Parse(item.SelectToken("clients").ToString());
                        clients.Add(new Client(clientToken.SelectToken("name").ToString(), clientToken.SelectToken("badge").ToString()));
                    }
                    // Static segments are read as an array, giving one MemberStaticSegment per
                    // element.
                    hasSegs = item.SelectToken("static_segments").HasValues && !item.SelectToken("static_segments").ToString().Contains("error");
                    segments = new MCList<MemberStaticSegment>();
                    if (hasSegs)
                    {
                        segmentsToken = JArray.Parse(item.SelectToken("static_segments").ToString());
                        foreach (JToken segment in segmentsToken)
                        {
                            segments.Add(new MemberStaticSegment(Convert.ToInt32(segment.SelectToken("id").ToString()), segment.SelectToken("name").ToString(), segment.SelectToken("added").ToString()));
                        }
                    }

                    // email_type is matched to EmailType ignoring case, and an unknown name makes
                    // Enum.Parse throw. An empty MCDict is passed in the position after timestamp.
                    data.Add(new MemberInfoDataItem(item.SelectToken("email").ToString(), item.SelectToken("id").ToString(), (EmailType)Enum.Parse(typeof(EmailType), item.SelectToken("email_type").ToString(), true), item.SelectToken("ip_opt").ToString(), item.SelectToken("ip_signup").ToString(), Convert.ToInt32(item.SelectToken("member_rating").ToString()), infoChanged, Convert.ToInt32(item.SelectToken("web_id").ToString()), item.SelectToken("language").ToString(), mergeVars, item.SelectToken("status").ToString(), timestamp, new MCDict<string, string>(), geoInfo, clients, segments));
                }
            }

            MCNull<int> emailCount;
            MCNull<int> totalUpdated;
            emailCount = new MCNull<int>();
            totalUpdated = new MCNull<int>();

            // success_count is stored in emailCount, and HasValue is true only for counts above
            // zero, so zero reads as no value.
            emailCount.Value = Convert.ToInt32(parsed.SelectToken("success_count").ToString());
            emailCount.HasValue = emailCount.Value > 0;

            // totalUpdated is filled from error_count with the same above-zero rule.
            totalUpdated.Value = Convert.ToInt32(parsed.SelectToken("error_count").ToString());
            totalUpdated.HasValue = totalUpdated.Value > 0;

            return new MemberInfo(emailCount, totalUpdated, data, errors);
        }
    }
}
