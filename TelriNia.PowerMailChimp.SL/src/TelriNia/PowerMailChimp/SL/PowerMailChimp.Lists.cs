/*
 * Implements the mailing-list calls of the partial PowerMailChimp class. The public methods build
 * a string dictionary of request parameters, store the method name in the shared MethodName field,
 * and pass both to CallAPI or doPostJSON. Two private parsers turn response text into objects.
 * ParseSubscribeCSV reads JSON arrays, one per line, with column names on the first line.
 * ParseListsJSON reads one JSON object holding a total and a data array of lists. A missing member
 * mostly takes a default such as an empty string, -1 or true, while a top-level error member ends
 * parsing early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json.Linq;

namespace TelriNia.PowerMailChimp.SL
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Returns one MCUserInformation per readable data row. Columns are found by name in the
        /// header, so known columns may come in any order and extra columns are ignored. For
        /// example, the header ["Email","Zip","First Name","Last Name"] maps Email to 0, First Name
        /// to 2 and Last Name to 3.
        /// </summary>
        private List<MCUserInformation> ParseSubscribeCSV(string fileContents)
        {
            //parse the exported file and get a list of subscribers
            JArray data;
            string temp = string.Empty;
            List<MCUserInformation> listOfSubscribes = new List<MCUserInformation>();
            StringReader sr = new StringReader(fileContents);
            var fieldNameIndex = 0;
            var fieldIndex = 0;
            // Each known column starts at -1, meaning not present, until the header loop stores
            // its position.
            var fieldIndexs = new Dictionary<String, Int32>
                                    {
                                        { "Email", -1 },
                                        { "First Name", -1 },
                                        { "Last Name", -1 },
                                        { "Preferences", -1},
                                        { "Importance", -1}, 
                                        { "Custom Fields", -1}
                                    };

            //first read in the header line
            if (sr.Peek() != -1)
            {
                temp = sr.ReadLine();
                data = new JArray();

                // A header that is not a JSON array is tried as a JSON object. An error member is
                // rethrown as an Exception carrying its text. Otherwise data stays the empty array
                // and every column stays at -1. Text that is neither an array nor an object makes
                // JObject.Parse throw out of this method.
                try
                {
                    data = JArray.Parse(temp);
                }
                catch
                {
                    JObject errorObject = JObject.Parse(temp);

                    if (errorObject.SelectToken("error") != null)
                        throw new Exception(errorObject.SelectToken("error").ToString());
                }

                foreach (JToken field in data)
                {
                    // The loop stops once every known name has been matched. fieldIndex counts the
                    // matches, while fieldNameIndex counts every column seen and so gives the
                    // position.
                    if (fieldIndex.Equals(fieldIndexs.Count)) break;

                    if (fieldIndexs.ContainsKey(field.ToString()))
                    {
                        fieldIndexs[field.ToString()] = fieldNameIndex;
                        fieldIndex++;
                    }

                    fieldNameIndex++;
                }
            }

            // A do-while reads at least one row after the header. If there is no second line,
            // ReadLine gives null, Parse throws, and the catch below leaves the list empty.
            do
            {
                temp = sr.ReadLine();

                // A row that cannot be read (blank, not a JSON array, or short of a column) is
                // skipped; the subscribers on the other rows are kept.
                try
                {
                    data = JArray.Parse(temp);

                    // Email, First Name and Last Name are indexed without a -1 check. If one of
                    // them is missing from the header, the indexer throws for every row and the
                    // result is an empty list. The other three columns fall back to an empty string.
                    listOfSubscribes.Add(new MCUserInformation(
                        data[fieldIndexs["First Name"]].ToString(),
                        data[fieldIndexs["Last Name"]].ToString(),
                        data[fieldIndexs["Email"]].ToString(),
                        fieldIndexs["Preferences"] != -1 ? data[fieldIndexs["Preferences"]].ToString() : string.Empty,
                        fieldIndexs["Importance"] != -1 ? data[fieldIndexs["Importance"]].ToString() : string.Empty,
                        fieldIndexs["Custom Fields"] != -1 ? data[fieldIndexs["Custom Fields"]].ToString() : string.Empty
                        ));
                }
                catch
                {
                }
            }
            while (sr.Peek() != -1);

            return listOfSubscribes;
        }

        /// <summary>
        /// Exports the members of a list, narrowed by the segment's fields. The export answers
        /// with one JSON array per line, which evtList receives as parsed by ParseSubscribeCSV.
        /// </summary>
        public void List(string ListID, Dictionary<string, string> Segment)
        {
            // A Segment entry keyed "id" collides with the list id, so Add throws
            // ArgumentException before any request is sent.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("id", ListID.Trim());

            foreach (var item in Segment)
                parameters.Add(item.Key, item.Value);

            MethodName = "list";
            doPostJSON(MethodName, parameters);
        }

        /// <summary>
        /// Filters goes to CallAPI as given, with no start or limit added.
        /// </summary>
        public void Lists(Dictionary<string, string> Filters)
        {
            MethodName = "lists";
            CallAPI(MethodName, Filters);
        }

        /// <summary>
        /// start and limit are added to the caller's own dCriteria, so the dictionary is changed by
        /// the call. Passing a dictionary that already holds either key throws ArgumentException. A
        /// start that is null, zero or negative is sent as "0", so iStart -3 sends "0".
        /// </summary>
        public void Lists(Dictionary<string, string> dCriteria, int? iStart, int? iLimit)
        {
            MethodName = "lists";

            //we are asking for lists with filters and a start and limit
            dCriteria.Add("start", (!iStart.HasValue || iStart.Value <= 0) ? "0" : iStart.Value.ToString());
            // A limit that is null or outside 1 to 100 is sent as "25": iLimit 50 sends "50",
            // while iLimit 0 or 150 sends "25".
            dCriteria.Add("limit", (!iLimit.HasValue) ? "25" : (iLimit.Value > 0 && iLimit.Value <= 100) ? iLimit.Value.ToString() : "25");

            CallAPI(MethodName, dCriteria);
        }

        public void Lists()
        {
            //just list the mailing list
            Lists(new Dictionary<string, string>());
        }

        /// <summary>
        /// Builds an MCList from a lists response. An error member yields an MCList with only Error
        /// set, through GetErrorMessage.
        /// </summary>
        private MCList ParseListsJSON(string fileContents)
        {
            MCList localtMCList = new MCList();
            JObject rootObject = JObject.Parse(fileContents);

            if (rootObject.SelectToken("error") != null)
            {
                localtMCList.Error = GetErrorMessage(rootObject.SelectToken("error").ToString());
                return localtMCList;
            }

            Data localdata = new Data();
            Stats localstats = new Stats();

            // Total is read before data is checked. When data is missing or empty, the early
            // return below hands back a fresh MCList without this Total.
            localtMCList.Total = Convert.ToInt32(rootObject.SelectToken("total").ToString());

            if (!(rootObject.SelectToken("data") != null && rootObject.SelectToken("data").HasValues)) return new MCList();

            JArray ja = JArray.Parse(rootObject.SelectToken("data").ToString());

            foreach (var item in ja)
            {
                // Each array element becomes one Data holding one Stats. An absent member takes a
                // default: -1 for Web_id, empty strings for text, true for the two flags and 2 for
                // List_rating. A present value that Convert cannot turn into a number or boolean
                // throws out of this method.
                localdata.Id = item.SelectToken("id") != null ? item.SelectToken("id").ToString() : string.Empty;
                localdata.Web_id = (item.SelectToken("web_id") != null) ? Convert.ToInt32(item.SelectToken("web_id").ToString()) : -1;
                localdata.Name = (item.SelectToken("name") != null) ? item.SelectToken("name").ToString() : string.Empty;
                localdata.Date_created = (item.SelectToken("date_created") != null) ? item.SelectToken("date_created").ToString() : string.Empty;
                localdata.Email_type_option = (item.SelectToken("email_type_option") != null) ? Convert.ToBoolean(item.SelectToken("email_type_option").ToString()) : true;
                localdata.Use_awesomebar = (item.SelectToken("use_awesomebar") != null) ? Convert.ToBoolean(item.SelectToken("use_awesomebar").ToString()) : true;
                localdata.Default_from_name = (item.SelectToken("default_from_name") != null) ? item.SelectToken("default_from_name").ToString() : string.Empty;
                localdata.Default_from_email = (item.SelectToken("default_from_email") != null) ? item.SelectToken("default_from_email").ToString() : string.Empty;
                localdata.Default_subject = (item.SelectToken("default_subject") != null) ? item.SelectToken("default_subject").ToString() : string.Empty;
                localdata.Default_language = (item.SelectToken("default_language") != null) ? item.SelectToken("default_language").ToString() : string.Empty;
                localdata.List_rating = (item.SelectToken("list_rating") != null) ? Convert.ToDecimal(item.SelectToken("list_rating").ToString()) : 2;

                // When stats is absent or empty, the Stats added below keeps the values a new
                // Stats starts with.
                if (item.SelectToken("stats") != null && item.SelectToken("stats").HasValues)
                {
                    JObject statsObject = JObject.Parse(item.SelectToken("stats").ToString());

                    localstats.Member_count = (statsObject.SelectToken("member_count") != null) ? Convert.ToInt32(statsObject.SelectToken("member_count").ToString()) : -1;
                    localstats.Unsubscribe_count = (statsObject.SelectToken("unsubscribe_count") != null) ? Convert.ToInt32(statsObject.SelectToken("unsubscribe_count").ToString()) : -1;
                    localstats.Cleaned_count = (statsObject.SelectToken("cleaned_count") != null) ? Convert.ToInt32(statsObject.SelectToken("cleaned_count").ToString()) : -1;
                    localstats.Member_count_since_send = (statsObject.SelectToken("member_count_since_send") != null) ? Convert.ToInt32(statsObject.SelectToken("member_count_since_send").ToString()) : -1;
                    localstats.Cleaned_count_since_send = (statsObject.SelectToken("cleaned_count_since_send") != null) ? Convert.ToInt32(statsObject.SelectToken("cleaned_count_since_send").ToString()) : -1;
                    localstats.Campaign_count = (statsObject.SelectToken("campaign_count") != null) ? Convert.ToInt32(statsObject.SelectToken("campaign_count").ToString()) : -1;
                    localstats.Grouping_count = (statsObject.SelectToken("grouping_count") != null) ? Convert.ToInt32(statsObject.SelectToken("grouping_count").ToString()) : -1;
                    localstats.Group_count = (statsObject.SelectToken("group_count") != null) ? Convert.ToInt32(statsObject.SelectToken("group_count").ToString()) : -1;
                    localstats.Merge_var_count = (statsObject.SelectToken("merge_var_count") != null) ? Convert.ToInt32(statsObject.SelectToken("merge_var_count").ToString()) : -1;
                    // The rates are read as nullable doubles, so a missing or null member becomes
                    // -1. Present values are rounded to the nearest integer with ties going to
                    // even, so 27.6 becomes 28 and 12.5 becomes 12.
                    localstats.Avg_sub_rate = Convert.ToInt32((double?)statsObject.SelectToken("avg_sub_rate") ?? -1);
                    localstats.Avg_unsub_rate = Convert.ToInt32((double?)statsObject.SelectToken("avg_unsub_rate") ?? -1);
                    localstats.Target_sub_rate = Convert.ToInt32((double?)statsObject.SelectToken("target_sub_rate") ?? -1);
                    localstats.Open_rate = Convert.ToInt32((double?)statsObject.SelectToken("open_rate") ?? -1);
                    localstats.Click_rate = Convert.ToInt32((double?)statsObject.SelectToken("click_rate") ?? -1);
                }

                localdata.Stats.Add(localstats);
                localtMCList.Data.Add(localdata);
                // A new Data and Stats are made after each element, so each list entry has its own
                // pair and the next element does not overwrite it.
                localstats = new Stats();
                localdata = new Data();
            }

            return localtMCList;
        }

        /// <summary>
        /// Get all of the known information for a particular list of subscribers
        /// </summary>
        /// <param name="ListID">The list id of the bucket of users you are parsing.</param>
        /// <param name="Emails">A list of emails that you want to look up</param>
        public void ListMemberInfo(string ListID, IEnumerable<string> Emails)
        {
            Dictionary<string, string> Filters = new Dictionary<string, string>();
            int i = 0;


            Filters.Add("id", ListID.Trim());

            // Keys are numbered from zero in enumeration order, so two addresses give
            // email_0_email and email_1_email. Repeated addresses still get distinct keys, and an
            // empty Emails sends only the id.
            foreach (string e in Emails)
                Filters.Add("email_" + i++.ToString() + "_email", e);

            MethodName = "listMemberInfo";
            CallAPI(MethodName, Filters);
        }
    }
}
