/*
 * Wraps the campaign calls of the partial PowerMailChimp class. Each public method turns its
 * arguments into a flat dictionary of form-style keys such as "cid" or "value[conditions][0][op]"
 * and passes it, with a method name, to SendMethodRequest. It then reads the string that comes
 * back. A reply that parses as a boolean is taken as the outcome. Otherwise the reply is parsed as
 * JSON, and an "error" token is either thrown as an Exception or, for the schedule, unschedule and
 * send-now calls, returned in a failed CampaignResult. Campaigns and CampaignAbuseReports map the
 * "total" and "data" tokens into result objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign;
using static TelriNia.PowerMailChimp.Types.Campaign.Content;
using static TelriNia.PowerMailChimp.Types.Campaign.Stats;

namespace TelriNia.PowerMailChimp {
    public partial class PowerMailChimp {
        /// <summary>
        /// The runtime type of Value picks the encoding: strings and numbers become one trimmed
        /// "value", and the supported collection and content types expand into bracketed keys. Any
        /// other type returns the text "Type not supported." without sending a request, and a null
        /// Value throws at GetType.
        /// </summary>
        public string CampaignUpdate<T>(string CampaignID, string Name, T Value) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID);
            data.Add("name", Name);

            var type = Value.GetType();
            // The checks compare exact types, so a bool, a long, or a subclass of a listed type
            // counts as complex and can only match one of the exact-type branches below.
            var complex = type != typeof(string) && type != typeof(int) && type != typeof(double) && type != typeof(float);
            if (!complex)
                data.Add("value", Value.ToString().Trim());
            else if (type == typeof(Dictionary<string, bool>))
                foreach (var item in (IDictionary<string, bool>) Value)
                    data.Add("value[" + item.Key + "]", item.Value.ToString().ToLower());
            else if (type == typeof(Dictionary<string, string>))
                foreach (var item in (IDictionary<string, string>) Value)
                    data.Add("value[" + item.Key + "]", item.Value.Trim());
            else if (type == typeof(Dictionary<Match, List<SegmentCondition>>)) {
                // x counts conditions across all dictionary entries, not per entry.
                var x = 0;
                foreach (var item in (IDictionary<Match, List<SegmentCondition>>) Value) {
                    if (item.Value != null) {
                        foreach (var i in item.Value) {
                            // This key is overwritten for every condition, so the key of the last
                            // entry enumerated decides "all" or "any" for the whole request; with
                            // AND then OR entries, "any" is sent.
                            data["value[match]"] = item.Key == Match.AND ? "all" : "any";
                            // The index x runs on across the dictionary entries, so the keys such
                            // as value[conditions][0][field] never repeat.
                            data.Add("value[conditions][" + x + "][field]", "interests-" + i.Field);
                            data.Add("value[conditions][" + x + "][op]", i.Op);
                            data.Add("value[conditions][" + x + "][value]", i.Value);
                            // Extra is sent only when it has non-blank text.
                            if (!string.IsNullOrWhiteSpace(i.Extra)) data.Add("value[conditions][" + x + "][extra]", i.Extra);
                            x++;
                        }
                    }
                    else
                        data.Add("value", "");
                }
            }
            else if (type == typeof(Base)) {
                // Only Text is sent for Base content.
                var content = Value as Base;
                data.Add("value[text]", content.Text);
            }
            else if (type == typeof(MCList<string>)) {
                // Items go out as value[0], value[1], … in enumeration order; an empty list sends
                // only cid and name.
                var list = Value as MCList<string>;
                var index = 0;
                foreach (var item in list) {
                    data.Add("value[" + index + "]", item);
                    index++;
                }
            }
            else if (type == typeof(Html)) {
                // Html content sends both its HTML and its text form.
                var html = Value as Html;
                data.Add("value[html]", html.HTML);
                data.Add("value[text]", html.Text);
            }
            else
                return "Type not supported.";

            var result = SendMethodRequest("campaignUpdate", data);
            // Any non-blank reply containing the substring "error" is parsed and its error token
            // thrown; all other replies are returned raw.
            if (!string.IsNullOrWhiteSpace(result) && result.Contains("error"))
                throw new Exception(JObject.Parse(result).SelectToken("error").ToString());

            return result;
        }

        /// <summary>
        /// A reply that bool.TryParse accepts ("true" or "false", any case) is returned directly. A
        /// JSON error is thrown, and JSON without an error gives false.
        /// </summary>
        public bool CampaignDelete(string CampaignID) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID);
            var response = SendMethodRequest("campaignDelete", data);
            bool result;
            if (bool.TryParse(response, out result))
                return result;
            // A reply that is neither a boolean nor JSON makes JObject.Parse throw.
            var responses = JObject.Parse(response);
            if (responses.SelectToken("error") != null)
                throw new Exception(responses.SelectToken("error").ToString());
            return false;
        }

        public CampaignList Campaigns(Dictionary<string, string> Filters) {
            // Filters go to the service unchanged as request parameters.
            var response = SendMethodRequest("campaigns", Filters);

            var getResult = new CampaignList();
            var responses = JObject.Parse(response);

            if (responses.SelectToken("error") != null)
                throw new Exception(responses.SelectToken("error").ToString());

            // Total comes from the service's own count, not from the number of entries read below.
            getResult.Total = Convert.ToInt32(responses.SelectToken("total").ToString());
            // The data token is turned back into text and parsed again as an array; only id and
            // title are kept from each entry.
            var tokens = JArray.Parse(responses.SelectToken("data").ToString());
            foreach (var token in tokens) {
                var builder = new CampaignData();
                builder.Id = token.SelectToken("id").ToString();
                builder.Title = token.SelectToken("title").ToString();
                getResult.Data.Add(builder);
            }
            return getResult;
        }

        public CampaignList Campaigns() {
            // No filters means an empty parameter set.
            return Campaigns(new Dictionary<string, string>());
        }

        public bool CampaignSendTest(string CampaignID, List<string> Test_Emails) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID.Trim());

            var index = 0;
            // Addresses are keyed test_emails[0], test_emails[1], … and, unlike cid, are not
            // trimmed.
            foreach (var email in Test_Emails) {
                data.Add("test_emails[" + index + "]", email);
                index++;
            }
            var response = SendMethodRequest("campaignSendTest", data);
            bool result;
            if (bool.TryParse(response, out result))
                return result;
            var responses = JObject.Parse(response);
            if (responses.SelectToken("error") != null)
                throw new Exception(responses.SelectToken("error").ToString());
            return false;
        }

        public CampaignResult CampaignSchedule(string CampaignID, string schedule_time, string schedule_time_b) {
            var data = new Dictionary<string, string>();
            // The argument is a string, which has no custom formatting, so the format specifier is
            // ignored and the caller's text is sent as given; it must already be in the form the
            // service expects.
            var newDate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", schedule_time);

            data.Add("cid", CampaignID.Trim());
            data.Add("schedule_time", newDate);
            // The second time is sent only when it is non-empty.
            if (!string.IsNullOrEmpty(schedule_time_b)) {
                var newDateB = string.Format("{0:yyyy-MM-dd HH:mm:ss}", schedule_time_b);
                data.Add("schedule_time_b", newDateB);
            }

            var response = SendMethodRequest("campaignSchedule", data);
            var result = "";
            bool executionSuccess;
            // A boolean reply, including "false", returns with an empty Message.
            if (bool.TryParse(response, out executionSuccess)) {
                var campaignResult = new CampaignResult();
                campaignResult.Success = executionSuccess;
                campaignResult.Message = result;
                return campaignResult;
            }
            // A non-JSON reply, or JSON without an error token, throws inside this block; that is
            // caught, so the method reports failure with an empty Message instead of throwing.
            try {
                var responses = JObject.Parse(response);
                result = responses.SelectToken("error").ToString();
            } catch (Exception) {
                result = "";
            }
            var campaignResultFailure = new CampaignResult();
            campaignResultFailure.Success = false;
            campaignResultFailure.Message = result;
            return campaignResultFailure;
        }

        /// <summary>
        /// Follows the same reply handling as CampaignSchedule: boolean replies map to Success, and
        /// anything else is a failure carrying the error text if one can be read.
        /// </summary>
        public CampaignResult CampaignUnSchedule(string CampaignID) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID.Trim());

            var response = SendMethodRequest("campaignUnschedule", data);
            var result = "";
            bool executionSuccess;
            if (bool.TryParse(response, out executionSuccess)) {
                var campaignResult = new CampaignResult();
                campaignResult.Success = executionSuccess;
                campaignResult.Message = result;
                return campaignResult;
            }
            try {
                var responses = JObject.Parse(response);
                result = responses.SelectToken("error").ToString();
            } catch (Exception) {
                result = "";
            }
            var campaignResultFailure = new CampaignResult();
            campaignResultFailure.Success = false;
            campaignResultFailure.Message = result;
            return campaignResultFailure;
        }

        /// <summary>
        /// Same reply handling as CampaignSchedule and CampaignUnSchedule.
        /// </summary>
        public CampaignResult CampaignSendNow(string CampaignID) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID.Trim());

            var response = SendMethodRequest("campaignSendNow", data);
            var result = "";
            bool executionSuccess;
            if (bool.TryParse(response, out executionSuccess)) {
                var campaignResult = new CampaignResult();
                campaignResult.Success = executionSuccess;
                campaignResult.Message = result;
                return campaignResult;
            }
            try {
                var responses = JObject.Parse(response);
                result = responses.SelectToken("error").ToString();
            } catch (Exception) {
                result = "";
            }
            var campaignResultFailure = new CampaignResult();
            campaignResultFailure.Success = false;
            campaignResultFailure.Message = result;
            return campaignResultFailure;
        }

        public AbuseReportData CampaignAbuseReports(string CampaignID) {
            // Missing paging and date values fall back to the defaults applied in the
            // four-argument overload.
            return CampaignAbuseReports(CampaignID, null, null, null);
        }

        public AbuseReportData CampaignAbuseReports(string CampaignID, int? Start, int? Limit) {
            return CampaignAbuseReports(CampaignID, Start, Limit, null);
        }

        public AbuseReportData CampaignAbuseReports(string CampaignID, DateTime? Since) {
            return CampaignAbuseReports(CampaignID, null, null, Since);
        }

        public AbuseReportData CampaignAbuseReports(string CampaignID, int? Start, int? Limit, DateTime? Since) {
            var data = new Dictionary<string, string>();
            data.Add("cid", CampaignID.Trim());
            // A missing or non-positive start sends "0"; for example, -5 gives "0" and 3 gives
            // "3".
            data.Add("start", !Start.HasValue ? "0" :
                              Start.Value <= 0 ? "0" :
                              Start.Value.ToString());
            // A missing limit sends "500". Values from 1 to 999 are kept, and 0, negatives and
            // anything from 1000 up send "1000"; for example, 250 gives "250" and 1500 gives
            // "1000".
            data.Add("limit", Limit.HasValue ? Limit.Value > 0 && Limit.Value < 1000 ? Limit.Value.ToString() : "1000"
                : "500");

            // Unlike the schedule strings, this is a DateTime, so the format applies, and a since
            // time is sent only when given.
            if (Since.HasValue)
                data.Add("since", string.Format("{0:yyyy-MM-dd HH:mm:ss}", Since.Value));

            var response = SendMethodRequest("campaignAbuseReports", data);
            // An exact "[]" reply returns null rather than an empty AbuseReportData, so callers
            // must check for null.
            if (response.Equals("[]")) return null;

            var responses = JObject.Parse(response);

            if (responses.SelectToken("error") != null)
                throw new Exception(responses.SelectToken("error").ToString());

            var tokens = JArray.Parse(responses.SelectToken("data").ToString());
            var returnData = new MCList<AbuseReport>();

            foreach (var token in tokens) {
                var date = new MCDateTime();
                // A blank date becomes the default DateTime; other text is converted with the
                // current culture's rules.
                date.Value = !string.IsNullOrWhiteSpace(token.SelectToken("date").ToString()) ? Convert.ToDateTime(token.SelectToken("date").ToString()) : new DateTime();
                returnData.Add(new AbuseReport(
                                   date,
                                   token.SelectToken("email").ToString(),
                                   token.SelectToken("type").ToString()));
            }

            // The total is read from the reply's "total" token, not from the number of reports
            // collected.
            return new AbuseReportData(Convert.ToInt32(responses.SelectToken("total").ToString()), returnData);
        }
    }
}
