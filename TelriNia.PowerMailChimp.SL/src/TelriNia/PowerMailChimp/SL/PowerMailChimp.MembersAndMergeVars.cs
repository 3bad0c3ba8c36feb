using System;
using System.Windows;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using static TelriNia.PowerMailChimp.SL.Types.List;


namespace TelriNia.PowerMailChimp.SL
{
    #region MailChimp API Wrapper

    public partial class PowerMailChimp
    {

        #region JSON Parsers/Encoders/Decoders

        /* Parses MemberInfo */
        private MemberInfo svcMemberInfo(string JSON)
        {
            // Both start as string tokens through Json.NET's implicit conversion from string. They
            // are overwritten before they are read.
            JToken jsclients = string.Empty;
            JToken jssegments = string.Empty;
            JObject jskeys = new JObject();
            JObject jsgeo = new JObject();

            MCList<MemberInfoDataItem> docs = new MCList<MemberInfoDataItem>();
            MCList<EmailError> errs = new MCList<EmailError>();
            MCList<MemberStaticSegment> segments = new MCList<MemberStaticSegment>();
            MCList<Client> clients = new MCList<Client>();

            // These are assigned field by field without being constructed, which the compiler
            // allows only for a struct. Each record added to docs therefore receives its own copy
            // of the values current at that moment.
            MCDateTime timestamp_opt;
            MCDateTime timestamp_signup;

            Merges merges;

            Geo geo = null;

            // A top-level "error" property means the whole call failed. In that case no "data"
            // array is read, and the result carries only the formatted message with null counts.
            var info_jso = JObject.Parse(JSON);

            if (info_jso.SelectToken("error") != null)
                return new MemberInfo(new MCNull<int>(), new MCNull<int>(), null, null, GetErrorMessage(info_jso.SelectToken("error").ToString()));

            // The "data" token is turned back into text and parsed again as an array. Each element
            // is either a member record or a per-address error.
            var results_jso = JArray.Parse(info_jso.SelectToken("data").ToString());

            foreach (var result in results_jso)
            {
                // Entries holding an "error" go only to errs, keyed by their "email". They never
                // appear in docs or in the counts built here.
                if (result.SelectToken("error") != null)
                {
                    errs.Add(new EmailError(result.SelectToken("email").ToString(), result.SelectToken("error").ToString()));
                }
                else
                {
                    // A blank timestamp becomes default(DateTime), which is DateTime.MinValue, not
                    // a null. Callers cannot tell a missing opt-in time from that value.
                    timestamp_opt.Value = !string.IsNullOrWhiteSpace(result.SelectToken("timestamp_opt").ToString()) ? Convert.ToDateTime(result.SelectToken("timestamp_opt").ToString()) : default(DateTime);
                    timestamp_signup.Value = !string.IsNullOrWhiteSpace(result.SelectToken("timestamp_signup").ToString()) ? Convert.ToDateTime(result.SelectToken("timestamp_signup").ToString()) : default(DateTime);

                    // The "merges" object is parsed once per record so each Merges instance is
                    // built only from that record's own keys.
                    jskeys = JObject.Parse(result.SelectToken("merges").ToString());
                    merges = new Merges();

                    // All five merge keys are always added. A key absent from the reply is stored
                    // as an empty string, so lookups on these names never miss.
                    merges.Add("EMAIL", jskeys.SelectToken("EMAIL") != null ? jskeys.SelectToken("EMAIL").ToString() : string.Empty);
                    merges.Add("FNAME", jskeys.SelectToken("FNAME") != null ? jskeys.SelectToken("FNAME").ToString() : string.Empty);
                    merges.Add("LNAME", jskeys.SelectToken("LNAME") != null ? jskeys.SelectToken("LNAME").ToString() : string.Empty);
                    merges.Add("INTERESTS", jskeys.SelectToken("INTERESTS") != null ? jskeys.SelectToken("INTERESTS").ToString() : string.Empty);
                    merges.Add("GROUPINGS", jskeys.SelectToken("GROUPINGS") != null ? jskeys.SelectToken("GROUPINGS").ToString() : string.Empty);

                    // Each record starts with no location, clients or segments of its own, so a
                    // record without them does not carry the previous record's.
                    geo = null;
                    clients = new MCList<Client>();
                    segments = new MCList<MemberStaticSegment>();

                    /* Checking if Geo location exists */
                    if (result.SelectToken("geo").HasValues && !result.SelectToken("geo").ToString().Contains("error"))
                    {
                        // Geo is read only when the token has children and its text does not
                        // contain "error". An error object in place of location data is skipped
                        // this way.
                        jsgeo = JObject.Parse(result.SelectToken("geo").ToString());

                        geo = new Geo(
                            Convert.ToDouble(jsgeo.SelectToken("latitude").ToString()),
                            Convert.ToDouble(jsgeo.SelectToken("longitude").ToString()),
                            Convert.ToInt32(jsgeo.SelectToken("gmtoff").ToString()),
                            Convert.ToInt32(jsgeo.SelectToken("dstoff").ToString()),
                            jsgeo.SelectToken("timezone").ToString(),
                            jsgeo.SelectToken("cc").ToString(),
                            jsgeo.SelectToken("region").ToString());
                    }

                    // "clients" is read as a single object, so at most one Client is added per
                    // record.
                    if (result.SelectToken("clients").HasValues && !result.SelectToken("clients").ToString().Contains("error"))
                    {
                        jsclients = JObject.Parse(result.SelectToken("clients").ToString());
                        clients.Add(new Client(
                                jsclients.SelectToken("name").ToString(),
                                jsclients.SelectToken("icon_url").ToString()));
                    }

                    // "static_segments" is an array. Every element becomes one segment, with "id"
                    // converted to int and "added" kept as text.
                    if (result.SelectToken("static_segments").HasValues && !result.SelectToken("static_segments").ToString().Contains("error"))
                    {
                        jssegments = JArray.Parse(result.SelectToken("static_segments").ToString());

                        foreach (var segment in jssegments)
                        {
                            segments.Add(new MemberStaticSegment(Convert.ToInt32(segment.SelectToken("id").ToString()),
                                segment.SelectToken("name").ToString(),
                                segment.SelectToken("added").ToString()));
                        }
                    }

                    // Enum.Parse is called with ignoreCase true, so "html" and "HTML" both map to
                    // the same EmailType member. Any value not in EmailType throws.
                    docs.Add(new MemberInfoDataItem(
                        result.SelectToken("email").ToString(),
                        result.SelectToken("id").ToString(),
                        (Types.List.EmailType)Enum.Parse(typeof(Types.List.EmailType), result.SelectToken("email_type").ToString(), true),
                        result.SelectToken("ip_opt").ToString(),
                        result.SelectToken("ip_signup").ToString(),
                        Convert.ToInt32(result.SelectToken("member_rating").ToString()),
                        timestamp_opt,
                        Convert.ToInt32(result.SelectToken("web_id").ToString()),
                        result.SelectToken("language").ToString(),
                        merges,
                        result.SelectToken("status").ToString(),
                        timestamp_signup,
                        new MCDict<string, string>(),
                        geo,
                        clients,
                        segments));
                }
            }

            // HasValue is true only for a positive total. A total of 0 is reported the same way as
            // an absent total.
            MCNull<int> total = default(MCNull<int>);
            total.Value = Convert.ToInt32(info_jso.SelectToken("total").ToString());
            total.HasValue = (total.Value > 0);

            // success_count follows the same rule: 0 yields HasValue false.
            MCNull<int> success_count = default(MCNull<int>);
            success_count.Value = Convert.ToInt32(info_jso.SelectToken("success_count").ToString());
            success_count.HasValue = (success_count.Value > 0);


            return new MemberInfo(
                total,
                success_count,
                docs,
                errs,
                string.Empty);
        }

        #endregion JSON Parsers/Encoders/Decoders

        /// <summary>
        /// Subscribe a batch of email addresses to a list at once. If you are using a serviceAccount and not sending
        /// double_optin, calls are limited to 50,000 records. Sending double_optin=false on serviceAccounts limits
        /// you to 1,000 records in a call. For non serviceAccounts, you are limited to 2,000 records per call.
        /// From there, things rate limit much differently than in the past, calls are allowed to run for up to 10 minutes
        /// before they are terminated. Maximum Request Size: A POST has a maximum size of 4M.
        /// </summary>
        /// <param name="ID">the list id to connect to. Get by calling lists()</param>
        /// <param name="Batch">an array of structs for each address to import with two special keys: EMAIL and EMAIL_TYPE</param>
        /// <param name="Double_Optin">flag to control whether a double opt-in confirmation message is sent, defaults to true. *Abuse of this may cause your account to be suspended.*</param>
        /// <param name="Update_Existing">flag to control whether existing subscribers should be updated - defaults to false</param>
        /// <param name="Replace_Interests">flag to determine whether we replace the interest groups with the updated
        /// groups provided, or we add the provided groups to the member's interest groups (optional, defaults to true)</param>
        public void ListBatchSubscribe(string ID, Dictionary<string, string> Batch, bool Double_Optin, bool Update_Existing, bool Replace_Interests)
        {

            // The four control parameters go in first, and the batch entries are then merged into
            // the same dictionary. A batch key equal to "id", "double_optin", "update_existing" or
            // "replace_interests" makes Dictionary.Add throw ArgumentException. The same happens
            // on any duplicate key.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("id", ID);
            // bool.ToString yields "True" or "False" with a capital letter. These three flags are
            // sent in that form, unlike the lowercased options in ListMergeVarAdd.
            dictionary.Add("double_optin", Double_Optin.ToString());
            dictionary.Add("update_existing", Update_Existing.ToString());
            dictionary.Add("replace_interests", Replace_Interests.ToString());

            foreach (var item in Batch)
            {
                dictionary.Add(item.Key, item.Value);
            }

            // MethodName is set before the request so the response can be matched to this call.
            this.MethodName = "listBatchSubscribe";
            CallAPI("listBatchSubscribe", dictionary);

        }

        /// <summary>
        /// Subscribe a batch of email addresses to a list at once. If you are using a serviceAccount and not sending
        /// double_optin, calls are limited to 50,000 records. Sending double_optin=false on serviceAccounts limits
        /// you to 1,000 records in a call. For non serviceAccounts, you are limited to 2,000 records per call.
        /// From there, things rate limit much differently than in the past, calls are allowed to run for up to 10 minutes
        /// before they are terminated. Maximum Request Size: A POST has a maximum size of 4M. Optional flag to control whether
        /// interest groups should be replaced is excluded.
        /// </summary>
        /// <param name="ID">the list id to connect to. Get by calling lists()</param>
        /// <param name="Batch">an array of structs for each address to import with two special keys: EMAIL and EMAIL_TYPE</param>
        /// <param name="Double_Optin">flag to control whether a double opt-in confirmation message is sent, defaults to true. *Abuse of this may cause your account to be suspended.</param>
        /// <param name="Update_Existing">flag to control whether existing subscribers should be updated - defaults to false</param>
        public void ListBatchSubscribe(string ID, Dictionary<string, string> Batch, bool Double_Optin, bool Update_Existing)
        {
            // Replace_Interests defaults to true here.
            ListBatchSubscribe(ID, Batch, Double_Optin, Update_Existing, true);
        }

        /// <summary>
        /// Subscribe a batch of email addresses to a list at once. If you are using a serviceAccount and not sending
        /// double_optin, calls are limited to 50,000 records. Sending double_optin=false on serviceAccounts limits
        /// you to 1,000 records in a call. For non serviceAccounts, you are limited to 2,000 records per call.
        /// From there, things rate limit much differently than in the past, calls are allowed to run for up to 10 minutes
        /// before they are terminated. Maximum Request Size: A POST has a maximum size of 4M. Optional flag to control whether
        /// existing subscribers should be updated is excluded. Optional flag is also set to false by default.
        /// </summary>
        /// <param name="ID">the list id to connect to. Get by calling lists()</param>
        /// <param name="Batch">an array of structs for each address to import with two special keys: EMAIL and EMAIL_TYPE</param>
        /// <param name="Double_Optin">flag to control whether a double opt-in confirmation message is sent, defaults to true. *Abuse of this may cause your account to be suspended.</param>
        public void ListBatchSubscribe(string ID, Dictionary<string, string> Batch, bool Double_Optin)
        {
            // Update_Existing defaults to false and Replace_Interests to true.
            ListBatchSubscribe(ID, Batch, Double_Optin, false, true);
        }

        /// <summary>
        /// Subscribe a batch of email addresses to a list at once. If you are using a serviceAccount and not sending
        /// double_optin, calls are limited to 50,000 records. Sending double_optin=false on serviceAccounts limits
        /// you to 1,000 records in a call. For non serviceAccounts, you are limited to 2,000 records per call.
        /// From there, things rate limit much differently than in the past, calls are allowed to run for up to 10 minutes
        /// before they are terminated. Maximum Request Size: A POST has a maximum size of 4M. All optional flags are excluded.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Batch"></param>
        public void ListBatchSubscribe(string ID, Dictionary<string, string> Batch)
        {
            // All defaults apply: double opt-in on, no updating of existing members, interests
            // replaced.
            ListBatchSubscribe(ID, Batch, true, false, true);
        }

        /* Parses BatchSubscribe */
        private BatchSubscribe svcBatchSubscribe(string JSON)
        {
            // The reply is expected to be an object holding add_count, update_count, error_count
            // and an "errors" array.
            JObject jso = JObject.Parse(JSON);
            List<BatchError> Errors = new List<BatchError>();
            BatchError error = new BatchError();

            /* Creating an iterable for the number of JSON errors */
            int count = (int)jso.SelectToken("error_count");

            // The loop runs error_count times and reads errors[i] by index. It relies on the array
            // holding at least that many entries. With error_count 3, the paths read are errors[0]
            // through errors[2].
            for (int i = 0; i < count; i++)
            {
                /* Constructing a list of error codes */
                error.Email = (string)jso.SelectToken(string.Format("errors[{0}].email.email", i));
                // The explicit int cast on the token converts the JSON number. A missing code
                // would not yield 0 here.
                error.Code = (int)jso.SelectToken(string.Format("errors[{0}].code", i));
                error.Message = (string)jso.SelectToken(string.Format("errors[{0}].error", i));

                // The instance is added and then replaced with a fresh one. If it were reused,
                // every list entry would point at the last error read when BatchError is a class.
                Errors.Add(error);
                error = new BatchError();
            }

            /* Constructing return object */
            return new BatchSubscribe(

                addCount: (int)jso.SelectToken("add_count"),
                errorCount: (int)jso.SelectToken("error_count"),
                updateCount: (int)jso.SelectToken("update_count"),
                errors: Errors);
        }

        /// <summary>
        /// Add a new merge tag to a given list.
        /// </summary>
        /// <param name="ID">the list id to connect to. Get by calling lists()</param>
        /// <param name="Tag">the merge tag to add, e.g. FNAME. Unless the merge tag is Custom Option, it is limited to 10 bytes, including only A-Z, 0-9, and _ characters, and can not begin with a number.</param>
        /// <param name="Name">the long description of the tag being added - used for user displays</param>
        /// <param name="Options">various options for this merge var</param>
        public void ListMergeVarAdd(string ID, string Tag, string Name, MergeVar_Options Options)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Trim is called on every argument, so a null ID, Tag or Name throws
            // NullReferenceException before any request is made.
            dictionary.Add("id", ID.Trim());
            dictionary.Add("tag", Tag.Trim());
            dictionary.Add("name", Name.Trim());

            // With null options only id, tag and name are sent, and the service's own defaults
            // apply.
            if (Options != null)
            {
                // The field type falls back to "email" when its text is blank.
                dictionary.Add("options[field_type]", string.IsNullOrWhiteSpace(Options.Field_Type.ToString()) ? "email" : Options.Field_Type.ToString());
                // Booleans are lowercased to "true" or "false". Blank text falls back to false for
                // req and to true for public and show.
                dictionary.Add("options[req]", string.IsNullOrWhiteSpace(Options.Req.ToString()) ? "false" : Options.Req.ToString().ToLower());
                dictionary.Add("options[public]", string.IsNullOrWhiteSpace(Options.Public.ToString()) ? "true" : Options.Public.ToString().ToLower());
                dictionary.Add("options[show]", string.IsNullOrWhiteSpace(Options.Show.ToString()) ? "true" : Options.Show.ToString().ToLower());
                // A blank default value is sent as an empty string rather than omitted.
                dictionary.Add("options[default_value]", string.IsNullOrWhiteSpace(Options.Default_Value) ? "" : Options.Default_Value.ToString());
            }

            // The request name is recorded in MethodName before sending, as in the other calls.
            this.MethodName = "listMergeVarAdd";
            CallAPI("listMergeVarAdd", dictionary);
        }

        /// <summary>
        /// Add a new merge tag to a given list.
        /// </summary>
        /// <param name="ID">the list id to connect to. Get by calling lists()</param>
        /// <param name="Tag">the merge tag to add, e.g. FNAME. Unless the merge tag is Custom Option, it is limited to 10 bytes, including only A-Z, 0-9, and _ characters, and can not begin with a number.</param>
        /// <param name="Name">the long description of the tag being added - used for user displays</param>
        public void ListMergeVarAdd(string ID, string Tag, string Name)
        {
            /* Adding MergeVar with all default properties. */
            ListMergeVarAdd(ID, Tag, Name, null);
        }

        /// <summary>
        /// Parses JSON responses received by the ListMergeVarAdd method.
        /// </summary>
        /// <param name="JSON"></param>
        /// <returns></returns>
        private bool svcListMergeVarAdd(string JSON)
        {
            // Only the literal true, in any case and with surrounding whitespace, counts as
            // success. Any other reply, including an error object, gives false.
            if (JSON.Trim().ToLower() == "true")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Attempts to parse the output argument if the ListBatchSubscribe method returns an error.
        /// </summary>
        /// <param name="JSON"></param>
        private Dictionary<bool, string> parseError(string JSON)
        {
            Dictionary<bool, string> dictionary = new Dictionary<bool, string>();
            bool key;
            JObject user_obj;

            /* If the call was a success (and returned true - reference returned on line 1),
             * add a dictionary with a boolean key and empty string value.
             * 
             * If the call was a failure, then load received JSON into the dictionary.
             * and add corresponding boolean state.
            */
            if (Boolean.TryParse(JSON, out key))
            {
                dictionary.Add(key, string.Empty);
                return dictionary;
            }
            else
            {
                // When TryParse fails, it leaves key as false, so an error message is always
                // stored under false. A non-boolean reply without an "error" property returns an
                // empty dictionary. Text that is not JSON makes JObject.Parse throw.
                user_obj = JObject.Parse(JSON);
                if (user_obj.SelectToken("error") != null)
                {
                    dictionary.Add(key, user_obj.SelectToken("error").ToString());
                }

                return dictionary;
            }
        }

        /// <summary>
        /// Retrieve all of the list's defined merge tags
        /// </summary>
        /// <param name="ID">The list id to grab the merge tags for. Get by calling lists()</param>
        public void ListMergeVars(string ID)
        {

            // Only the trimmed list id is sent. A null ID throws before the request.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("id", ID.Trim());

            this.MethodName = "listMergeVars";
            CallAPI("listMergeVars", dictionary);

        }

        /// <summary>
        /// Parses JSON responses received from the ListMergeVars methods.
        /// </summary>
        /// <param name="JSON"></param>
        private List<ListMergeVarsResults> svcListMergeVars(string JSON)
        {
            JArray jaa;
            List<ListMergeVarsResults> MergeVars = new List<ListMergeVarsResults>();

            // Any failure while parsing or checking for an error returns an empty list. Callers
            // cannot tell an error reply from a list with no merge tags.
            try
            {
                jaa = JArray.Parse(JSON);
                if (jaa.SelectToken("error") != null)
                    throw new Exception(jaa.SelectToken("error").ToString());
            }
            catch
            {
                return MergeVars;
            }

            // Each array element maps to one result, in the order the service returned them. The
            // boolean and int fields are parsed from their text, so a null field throws.
            for (int i = 0; i < jaa.Count; i++)
            {
                // choices is always passed as an empty list. Any choices in the reply are not
                // read.
                var choices = new List<string>();
                var response = new ListMergeVarsResults(
                    choices: choices,
                    defaultValue: jaa[i].SelectToken("default_value").ToString(),
                    field_type: jaa[i].SelectToken("field_type").ToString(),
                    req: Convert.ToBoolean(jaa[i].SelectToken("req").ToString()),
                    name: jaa[i].SelectToken("name").ToString(),
                    @order: Convert.ToInt32(jaa[i].SelectToken("order").ToString()),
                    isPublic: Convert.ToBoolean(jaa[i].SelectToken("public").ToString()),
                    show: Convert.ToBoolean(jaa[i].SelectToken("show").ToString()),
                    size: Convert.ToInt32(jaa[i].SelectToken("size").ToString()),
                    tag: jaa[i].SelectToken("tag").ToString());

                MergeVars.Add(response);
            }

            return MergeVars;
        }

        /// <summary>
        /// Delete a merge tag from a given list and all its members. Seriously - the data is removed from all
        /// members as well! Note that on doing so, the merge tag will be removed from list members on
        /// any future exports of the list.
        /// </summary>
        /// <param name="ListID">The list id to connect to. Get by calling lists()</param>
        /// <param name="MergeTag">The merge tag to delete</param>
        /// <returns></returns>
        public void ListMergeVarDel(string ListID, string MergeTag)
        {

            // Both values are trimmed, and a null ListID or MergeTag throws NullReferenceException
            // before the request.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("id", ListID.Trim());
            dictionary.Add("tag", MergeTag.Trim());

            this.MethodName = "listMergeVarDel";
            CallAPI("listMergeVarDel", dictionary);

        }

        /// <summary>
        /// Parses JSON responses received by the ListMergeVarDel method.
        /// </summary>
        /// <param name="JSON"></param>
        /// <returns></returns>
        private Dictionary<bool, string> svcListMergeVarDel(string JSON)
        {
            Dictionary<bool, string> dictionary = new Dictionary<bool, string>();
            bool key;
            JObject user_obj;

            /* If the call was a success (and returned true - reference returned on line 1),
             * add a dictionary with a boolean key and empty string value.
             * 
             * If the call was a failure, then load received JSON into the dictionary.
             * and add corresponding boolean state.
            */
            if (Boolean.TryParse(JSON, out key))
            {
                dictionary.Add(key, string.Empty);
                return dictionary;
            }
            else
            {
                user_obj = JObject.Parse(JSON);
                if (user_obj.SelectToken("error") != null)
                {
                    dictionary.Add(key, user_obj.SelectToken("error").ToString());
                }

                return dictionary;
            }
        }
    }

    #endregion
}
