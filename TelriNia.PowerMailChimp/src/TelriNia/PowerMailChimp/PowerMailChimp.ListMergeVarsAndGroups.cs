using System;
using System.Collections.Generic;
using TelriNia.PowerMailChimp.SL;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Subscribe or unsubscribe Email Addresses in batches. 
        /// Accepts a batch of up to 5,000 email addresses to unsubscribe, update, or possibly even subscribe to a list.
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Batch"></param>
        /// <param name="Double_Optin"></param>
        /// <param name="Update_Existing"></param>
        /// <param name="Replace_Interests"></param>
        /// <returns></returns>
        public BatchSubscribe ListBatchSubscribe(string ListID, Dictionary<string, string> Batch, bool Double_Optin, bool Update_Existing, bool Replace_Interests)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID);
            // The flags are lower-cased, as the merge var methods send theirs: the service reads
            // only "false" as false.
            ArgsDict.Add("double_optin", Double_Optin.ToString().ToLower());
            ArgsDict.Add("update_existing", Update_Existing.ToString().ToLower());
            ArgsDict.Add("replace_interests", Replace_Interests.ToString().ToLower());

            // Batch entries share the key space with the fixed arguments; a Batch key equal to
            // "list_id", "double_optin", "update_existing" or "replace_interests", or a duplicate,
            // makes Add throw ArgumentException.
            foreach(var DictItem in Batch)
                ArgsDict.Add(DictItem.Key, DictItem.Value);

            JObject ResultJSON = JObject.Parse(SendMethodRequest("listBatchSubscribe", ArgsDict));
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());

            List<BatchError> ErrorList = new List<BatchError>();
            BatchError Error = new BatchError();
            if (ResultJSON.SelectToken("errors") != null)
            {
                foreach (JToken err in ResultJSON.SelectToken("errors"))
                {
                    Error.Email = err.SelectToken("email").ToString();
                    Error.Code = (int)err.SelectToken("code");
                    Error.Message = err.SelectToken("message").ToString();
                    ErrorList.Add(Error);
                    // A fresh BatchError is needed for each entry; reusing one instance would
                    // leave ErrorList holding repeated references to the last error.
                    Error = new BatchError();
                }
            }
            // add_count, update_count and error_count must all be present; a missing token makes
            // the int cast throw.
            return new BatchSubscribe((int)ResultJSON.SelectToken("add_count"), (int)ResultJSON.SelectToken("error_count"), (int)ResultJSON.SelectToken("update_count"), ErrorList);
        }
        /// <summary>
        /// Subscribe or unsubscribe Email Addresses in batches. 
        /// Accepts a batch of up to 5,000 email addresses to unsubscribe, update, or possibly even subscribe to a list.
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Batch"></param>
        /// <param name="Double_Optin"></param>
        /// <param name="Update_Existing"></param>
        /// <returns></returns>
        public BatchSubscribe ListBatchSubscribe(string ListID, Dictionary<string, string> Batch, bool Double_Optin, bool Update_Existing)
        {
            // Defaults Replace_Interests to true.
            return ListBatchSubscribe(ListID, Batch, Double_Optin, Update_Existing, true);
        }
        /// <summary>
        /// Subscribe or unsubscribe Email Addresses in batches. 
        /// Accepts a batch of up to 5,000 email addresses to unsubscribe, update, or possibly even subscribe to a list.
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Batch"></param>
        /// <param name="Double_Optin"></param>
        /// <returns></returns>
        public BatchSubscribe ListBatchSubscribe(string ListID, Dictionary<string, string> Batch, bool Double_Optin)
        {
            // Defaults Update_Existing to false and Replace_Interests to true.
            return ListBatchSubscribe(ListID, Batch, Double_Optin, false, true);
        }
        /// <summary>
        /// Subscribe or unsubscribe Email Addresses in batches. 
        /// Accepts a batch of up to 5,000 email addresses to unsubscribe, update, or possibly even subscribe to a list.
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Batch"></param>
        /// <returns></returns>
        public BatchSubscribe ListBatchSubscribe(string ListID, Dictionary<string, string> Batch)
        {
            // Defaults to double opt-in, no update of existing members, and replacing interests.
            return ListBatchSubscribe(ListID, Batch, true, false, true);
        }

        /// <summary>
        /// Add a new merge tag to a given list
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Tag"></param>
        /// <param name="Name"></param>
        /// <param name="Options"></param>
        /// <returns></returns>
        public bool ListMergeVarAdd(string ListID, string Tag, string Name, MergeVar_Options Options)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            // Ids, tags and names are trimmed here; a null argument throws NullReferenceException
            // before any request is sent.
            ArgsDict.Add("list_id", ListID.Trim());
            ArgsDict.Add("tag", Tag.Trim());
            ArgsDict.Add("name", Name.Trim());
            if (Options != null)
            {
                // When Options is null none of these fields are sent, so the service applies its
                // own defaults.
                ArgsDict.Add("field_type", string.IsNullOrWhiteSpace(Options.Field_Type.ToString()) ? "text" : Options.Field_Type.ToString());
                // Boolean flags are lower-cased, e.g. True becomes "true".
                ArgsDict.Add("req", string.IsNullOrWhiteSpace(Options.Req.ToString()) ? "false" : Options.Req.ToString().ToLower());
                ArgsDict.Add("public", string.IsNullOrWhiteSpace(Options.Public.ToString()) ? "true" : Options.Public.ToString().ToLower());
                ArgsDict.Add("show", string.IsNullOrWhiteSpace(Options.Show.ToString()) ? "true" : Options.Show.ToString().ToLower());
                ArgsDict.Add("default_value", string.IsNullOrWhiteSpace(Options.Default_Value)  ? "" : Options.Default_Value.ToString());
            }

            string Result = SendMethodRequest("listMergeVarAdd", ArgsDict);
            // A plain "true" reply means success; anything else is expected to be a JSON object
            // that may carry an error.
            if (Result.Trim().ToLower() == "true")
                return true;

            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            // Reached when the reply is neither "true" nor an error object.
            return false;
        }
        /// <summary>
        /// Add a new merge tag to a given list
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Tag"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public bool ListMergeVarAdd(string ListID, string Tag, string Name)
        {
            return ListMergeVarAdd(ListID, Tag, Name, null);
        }
        /// <summary>
        /// Get the list of merge tags for a given list.
        /// </summary>
        /// <param name="ListID"></param>
        /// <returns></returns>
        public List<ListMergeVarsResults> ListMergeVars(string ListID)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID.Trim());

            string Result = SendMethodRequest("listMergeVars", ArgsDict);
            List<ListMergeVarsResults> Results = new List<ListMergeVarsResults>();

            JArray ResultJSON;

            try
            {
                ResultJSON = JArray.Parse(Result);
                if (ResultJSON.SelectToken("error") != null)
                    throw new Exception(ResultJSON.SelectToken("error").ToString());
            }
            catch
            {
                // Reached when the reply is not a JSON array, so it is parsed as an object; an
                // object without "error" means the list has no merge tags and the empty result is
                // returned.
                JObject Error = JObject.Parse(Result);
                if (Error.SelectToken("error") != null)
                    throw new Exception(Error.SelectToken("error").ToString());
                else // no merge tags defined at all
                    return Results;
            }

            foreach (JToken mergeVar in ResultJSON)
            {
                // Missing fields fall back to defaults: empty strings, false, req 0 and size 25.
                // The first argument is always an empty list.
                Results.Add(new ListMergeVarsResults(
                    new List<string>(),
                    mergeVar.SelectToken("helptext") != null ? mergeVar.SelectToken("helptext").ToString() : String.Empty,
                    mergeVar.SelectToken("order") != null ? mergeVar.SelectToken("order").ToString() : String.Empty,
                    mergeVar.SelectToken("public") != null ? Convert.ToBoolean(mergeVar.SelectToken("public").ToString()) : false,
                    mergeVar.SelectToken("name") != null ? mergeVar.SelectToken("name").ToString() : String.Empty,
                    mergeVar.SelectToken("req") != null ? Convert.ToInt32(mergeVar.SelectToken("req").ToString()) : 0,
                    mergeVar.SelectToken("show") != null ? Convert.ToBoolean(mergeVar.SelectToken("show").ToString()) : false,
                    mergeVar.SelectToken("static") != null ? Convert.ToBoolean(mergeVar.SelectToken("static").ToString()) : false,
                    mergeVar.SelectToken("size") != null ? Convert.ToInt32(mergeVar.SelectToken("size").ToString()) : 25,
                    mergeVar.SelectToken("tag") != null ? mergeVar.SelectToken("tag").ToString() : String.Empty));
            }

            return Results;
        }
        /// <summary>
        /// Delete a merge tag from a given list
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="MergeTag"></param>
        /// <returns></returns>
        public bool ListMergeVarDel(string ListID, string MergeTag)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID.Trim());
            ArgsDict.Add("tag", MergeTag.Trim());
            string Result = SendMethodRequest("listMergeVarDel", ArgsDict);
            bool boolResult = false;
            // bool.TryParse accepts "true" or "false" in any case, so a plain boolean reply is
            // returned as is and only other replies are read as JSON.
            if (bool.TryParse(Result, out boolResult))
                return boolResult;
            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            return false;
        }
        /// <summary>
        /// Update most parameters for a merge tag on a given list
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="MergeTag"></param>
        /// <param name="Options"></param>
        /// <returns></returns>
        public bool ListMergeVarUpdate(string ListID, string MergeTag, MergeVar_Options Options)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID.Trim());
            ArgsDict.Add("tag", MergeTag.Trim());
            if (Options != null)
            {
                // Unlike ListMergeVarAdd, the text fields below are sent only when non-blank, so
                // blank values leave the existing settings unchanged on the service.
                ArgsDict.Add("req", string.IsNullOrWhiteSpace(Options.Req.ToString()) ? "false" : Options.Req.ToString().ToLower());
                ArgsDict.Add("public", string.IsNullOrWhiteSpace(Options.Public.ToString()) ? "true" : Options.Public.ToString().ToLower());
                ArgsDict.Add("show", string.IsNullOrWhiteSpace(Options.Show.ToString()) ? "true" : Options.Show.ToString().ToLower());
                if (!string.IsNullOrWhiteSpace(Options.Default_Value))
                    ArgsDict.Add("default_value", Options.Default_Value.ToString());
                if (!string.IsNullOrWhiteSpace(Options.NewTag))
                    ArgsDict.Add("newtag", Options.NewTag);
                if (!string.IsNullOrWhiteSpace(Options.NewName))
                    ArgsDict.Add("name", Options.NewName);
                if (!string.IsNullOrWhiteSpace(Options.Field_Type.ToString()))
                    ArgsDict.Add("field_type", Options.Field_Type.ToString());
            }

            string Result = SendMethodRequest("listMergeVarUpdate", ArgsDict);

            if (Result.Trim().ToLower() == "true")
                return true;

            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            return false;
        }
        /// <summary>
        /// Adds a new Interest Grouping to a list's complement of available grouping types
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Name"></param>
        /// <param name="Type"></param>
        /// <param name="Groups"></param>
        /// <returns></returns>
        public int ListInterestGroupingAdd(string ID, string Name, GroupingType Type, IList<string> Groups)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ID);
            ArgsDict.Add("name", Name);
            // The enum name is lower-cased to match the service's type values.
            ArgsDict.Add("type", Type.ToString().ToLower());
            int count = 0;

            // Groups are sent as indexed keys, e.g. two groups give "groups[0]" and "groups[1]". A
            // null Groups throws here.
            foreach (string group in Groups)
            {
                ArgsDict.Add("groups[" + count + "]", group);
                count++;
            }

            string Result = SendMethodRequest("listInterestGroupingAdd", ArgsDict);
            int intResult;
            // A numeric reply is the id of the new grouping.
            if (int.TryParse(Result, out intResult))
                return intResult;
            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            // -1 signals a reply that was neither a number nor an error.
            return -1;
        }
        /// <summary>
        /// Gets the Interest Groupings for a given List
        /// </summary>
        /// <param name="ListID"></param>
        /// <returns></returns>
        public List<InterestGrouping> ListInterestGroupings(string ListID)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID);

            string Result = SendMethodRequest("listInterestGroupings", ArgsDict);
            // Starts empty so the loop below adds nothing if the reply is an object without
            // "error".
            JArray ResultJSON = new JArray();
            try
            {
                ResultJSON = JArray.Parse(Result);
                if (ResultJSON.SelectToken("error") != null)
                    throw new Exception(ResultJSON.SelectToken("error").ToString());
            }
            catch
            {
                // Reached when the reply is not a JSON array; the reply is then read as an error
                // object.
                JObject ErrorJSON = JObject.Parse(Result);
                if (ErrorJSON.SelectToken("error") != null)
                {
                    // Code 211 is treated as "no groupings defined" and yields an empty list
                    // instead of an exception; any other error code is raised.
                    if (ErrorJSON.SelectToken("code").ToString().Equals("211"))
                        return new List<InterestGrouping>();
                    else
                        throw new Exception(ErrorJSON.SelectToken("error").ToString());
                }
            }

            List<InterestGrouping> IG = new List<InterestGrouping>();

            foreach (JToken groupingToken in ResultJSON)
            {
                List<InterestGroup> Groups = new List<InterestGroup>();
                InterestGroup GP = new InterestGroup();
                foreach (JToken groupToken in groupingToken.SelectToken("groups"))
                {
                    GP.Bit = groupToken.SelectToken("bit").ToString();
                    GP.Name = groupToken.SelectToken("name").ToString();
                    GP.DisplayOrder = groupToken.SelectToken("display_order").ToString();
                    GP.Subscribers = Convert.ToInt32(groupToken.SelectToken("subscribers").ToString());
                    Groups.Add(GP);
                    // A fresh instance is needed for each group, otherwise every entry in Groups
                    // would be the same object holding the last group's values.
                    GP = new InterestGroup();
                }
                string IG_Type = groupingToken.SelectToken("form_field").ToString().ToLower();
                // The service's form_field names are mapped to GroupingType member names before
                // Enum.Parse; a value with no matching member makes Enum.Parse throw.
                switch (IG_Type)
                {
                    case "dropdown": IG_Type = "dropdown";
                        break;
                    case "radio": IG_Type = "radio";
                        break;
                    case "checkboxes": IG_Type = "checkboxes";
                        break;
                    default:
                        if (IG_Type == Common.StringTable.EncodedStringTable.ReadPrefixedString(2771))
                            IG_Type = Common.StringTable.EncodedStringTable.ReadPrefixedString(2833);
                        break;
                }

                // The grouping's id must be an integer token here; the cast throws if the service
                // returns a non-numeric id.
                InterestGrouping grouping = new InterestGrouping(
                    (int)groupingToken.SelectToken("id"),
                    groupingToken.SelectToken("name").ToString(),
                    (GroupingType)Enum.Parse(typeof(GroupingType), IG_Type, true),
                    groupingToken.SelectToken("display_order").ToString(),
                    Groups);
                IG.Add(grouping);
                Groups = new List<InterestGroup>();
            }
            return IG;
        }
        /// <summary>
        /// Adds a new Interest Group to an existing Interest Grouping - can optionally supply a specific group ID. If not supplied, default is null
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Group_Name"></param>
        /// <param name="Grouping_ID"></param>
        /// <returns></returns>
        public bool ListInterestGroupAdd(string ListID, string Group_Name, string Grouping_ID)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID);
            ArgsDict.Add("group_name", Group_Name);
            // grouping_id is left out when blank, so the service picks the grouping.
            if (!string.IsNullOrWhiteSpace(Grouping_ID))
                ArgsDict.Add("grouping_id", Grouping_ID);

            string Result = SendMethodRequest("listInterestGroupAdd", ArgsDict);
            bool boolResult;
            if (bool.TryParse(Result, out boolResult))
                return boolResult;
            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            return false;
        }
        /// <summary>
        /// Adds a new Interest Group to an existing Interest Grouping
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Group_Name"></param>
        /// <returns></returns>
        public bool ListInterestGroupAdd(string ListID, string Group_Name)
        {
            // Passes null, so no grouping_id is sent.
            return ListInterestGroupAdd(ListID, Group_Name, null);
        }
        /// <summary>
        /// Deletes an existing Interest Group frm an Interest Grouping
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Group_Name"></param>
        /// <param name="Grouping_ID"></param>
        /// <returns></returns>
        public bool ListInterestGroupDel(string ListID, string Group_Name, int Grouping_ID)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID);
            ArgsDict.Add("group_name", Group_Name);
            // The int id is sent as its decimal text.
            ArgsDict.Add("grouping_id", Grouping_ID.ToString());

            string Result = SendMethodRequest("listInterestGroupDel", ArgsDict);
            bool boolResult;
            if (bool.TryParse(Result, out boolResult))
                return boolResult;
            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            return false;
        }
        /// <summary>
        /// Adds a new client-side Static Segment to a list
        /// </summary>
        /// <param name="ListID"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int ListStaticSegmentAdd(string ListID, string Name)
        {
            Dictionary<string, string> ArgsDict = new Dictionary<string, string>();
            ArgsDict.Add("list_id", ListID.Trim());
            ArgsDict.Add("name", Name.Trim());

            string Result = SendMethodRequest("listStaticSegmentAdd", ArgsDict);

            int intResult;
            // A numeric reply is the id of the new segment; -1 signals a reply that was neither a
            // number nor an error.
            if (int.TryParse(Result, out intResult))
                return intResult;
            JObject ResultJSON = JObject.Parse(Result);
            if (ResultJSON.SelectToken("error") != null)
                throw new Exception(ResultJSON.SelectToken("error").ToString());
            return -1;
        }
    }
}
