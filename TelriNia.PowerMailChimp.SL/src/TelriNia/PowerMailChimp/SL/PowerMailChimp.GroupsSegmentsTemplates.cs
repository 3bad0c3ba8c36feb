using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
#pragma warning disable 1591 //warning generated each time for undocumented default constructors
namespace TelriNia.PowerMailChimp.SL
{
    #region PowerMailChimp
    /// <summary>
    /// PowerMailChimp
    /// </summary>
    public partial class PowerMailChimp
    {
        #region Mailchimp v1.2 API Methods
        /// <summary>Update an existing List Variable</summary>
        /// <param name="ListID">the list to connect to. Get by calling lists()</param>
        /// <param name="MergeTag">the merge tag to update</param>
        /// <param name="Options">the options for the merge variable</param>
        /// <returns/>
        public void ListMergeVarUpdate(string ListID, string MergeTag, MergeVar_Options Options)
        {
            var parameters = new Dictionary<string, string>();
            // Trim throws on a null ListID or MergeTag; both are required.
            parameters.Add("id", ListID.Trim());
            parameters.Add("tag", MergeTag.Trim());
            if (Options != null)
            {
                // A bool's ToString() is never blank, so the fallback never applies; the value
                // sent is "true" or "false" lowercased, since Boolean.ToString() yields
                // "True"/"False".
                parameters.Add("options[req]", (String.IsNullOrWhiteSpace(Options.Req.ToString()) == true) ? "false" : Options.Req.ToString().ToLower());
                parameters.Add("options[public]", (String.IsNullOrWhiteSpace(Options.Public.ToString()) == true) ? "true" : Options.Public.ToString().ToLower());
                parameters.Add("options[show]", (String.IsNullOrWhiteSpace(Options.Show.ToString()) == true) ? "true" : Options.Show.ToString().ToLower());
                // Optional text settings are left out entirely when null, empty or whitespace, so
                // the service keeps its current value rather than receiving a blank.
                if (!String.IsNullOrWhiteSpace(Options.Default_Value))
                    parameters.Add("options[default_value]", Options.Default_Value);
                if (!String.IsNullOrWhiteSpace(Options.NewTag))
                    parameters.Add("options[new_tag]", Options.NewTag);
                if (!String.IsNullOrWhiteSpace(Options.NewName))
                    parameters.Add("options[new_name]", Options.NewName);
            }
            // MethodName is set on the instance before posting; the send step takes it with the
            // request, so a later call on one instance does not redirect this reply.
            this.MethodName = "listMergeVarUpdate";

            // The response is not read here; it reaches evtListMergeVarUpdate through
            // chkAPICallCompleted.
            CallAPI(MethodName, parameters);
        }
        private Dictionary<Boolean, String> ResultsSuccessTrueOrError(String Results)
        {
            var out_results = new Dictionary<Boolean, String>();
            Boolean success = false;
            // A bare "true" or "false" response is taken as the result; anything else is parsed as
            // a JSON object, and JObject.Parse throws if it is neither.
            if (Boolean.TryParse(Results, out success) == true) { out_results.Add(success, String.Empty); return out_results; }

            var json_results = JObject.Parse(Results);
            if (json_results.SelectToken("error") != null)
            {
                // The entry is added and then the method throws, so this dictionary is never
                // returned when the response holds an error.
                out_results.Add(success, json_results.SelectToken("error").ToString());
                throw new Exception(json_results.SelectToken("error").ToString());
            }

            // A JSON object without an "error" token returns an empty dictionary.
            return out_results;
        }
        /// <summary>Add a new group or grouping to the list's interest groups</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Name">not required when updating a group - when creating a group, ignored if a unique grouping_id and group_name are passed</param>
        /// <param name="Type">required when creating a grouping, unused when updating one or creating a group.</param>
        /// <param name="Groups">required when creating a grouping, unused otherwise. Array of strings with the initial group names to setup.</param>
        /// <returns/>
        public void ListInterestGroupingAdd(String ID, String Name, GroupingType Type, IList<String> Groups)
        {
            var parameters = new Dictionary<String, String>();
            parameters.Add("id", ID);
            parameters.Add("name", Name);
            // Enum names are lowercased to match the service's type strings, e.g. Radio becomes
            // "radio".
            parameters.Add("type", Type.ToString().ToLower());

            var groupCount = 0;
            // Groups are sent as indexed keys groups[0], groups[1], ...; a null Groups, as when
            // updating, sends none.
            foreach(String group in Groups ?? new List<String>())
            {
                parameters.Add("groups[" + groupCount + "]", group);
                groupCount++;
            }

            this.MethodName = "listInterestGroupingAdd";

            CallAPI("listInterestGroupingAdd", parameters);
        }
        private int ConvertToInt(String method_response)
        {
            int CountInt = 0;
            // Non-numeric text is taken to be the service's error message and is rethrown as the
            // exception text.
            if (Int32.TryParse(method_response, out CountInt)) return CountInt;
            else throw new Exception(method_response);
        }
        /// <summary>Get the list of interest groupings for a given list, including the label, form information, and included groups for each</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <returns/>
        public void ListInterestGroupings(String ID)
        {
            var parameters = new Dictionary<String, String>();
            parameters.Add("id", ID);
            this.MethodName = "listInterestGroupings";

            CallAPI("listInterestGroupings", parameters);
        }
        private List<InterestGrouping> ConvertToListOf_ListInterestGroupings(String Method_Response)
        {
            JArray json_array;
            try
            {
                json_array = JArray.Parse(Method_Response);
                // A JArray has no "error" property, so an error object fails JArray.Parse instead;
                // either way the catch below turns any parse failure or error into an empty list.
                if (json_array.SelectToken("error") != null)
                {
                    throw new Exception(json_array.SelectToken("error").ToString());
                }
            }
            catch { return new List<InterestGrouping>(); }

            var o_interestgroupings = new List<InterestGrouping>();

            for (int i = 0; i < json_array.Count; i++)
            {
                var interestgroups = new List<InterestGroup>();
                var interestgroup = new InterestGroup();
                // A new InterestGroup is created after each add, so every entry in the list is a
                // distinct object.
                foreach (var group in json_array[i].SelectToken("groups"))
                {
                    interestgroup.Bit = Convert.ToInt32(group.SelectToken("bit").ToString());
                    interestgroup.Name = group.SelectToken("name").ToString();
                    interestgroup.DisplayOrder = Convert.ToInt32(group.SelectToken("display_order").ToString());
                    interestgroup.Subscribers = Convert.ToInt32(group.SelectToken("subscribers").ToString());
                    interestgroups.Add(interestgroup);
                    interestgroup = new InterestGroup();
                }

                // The lowercased form_field is mapped onto GroupingType names; "checkboxes"
                // becomes "Checkboxes", and the other cases only change letter case, which does not
                // matter since Enum.Parse below ignores case.
                var grouptype = json_array[i].SelectToken("form_field").ToString().ToLower();
                switch(grouptype)
                {
                    case "checkboxes":
                        grouptype = grouptype.Replace("checkboxes", "Checkboxes");
                        break;
                    case "dropdown":
                        grouptype = grouptype.Replace("dropdown", "Dropdown");
                        break;
                    case "hidden":
                        grouptype = grouptype.Replace("hidden", "Hidden");
                        break;
                    case "radio":
                        grouptype = grouptype.Replace("radio", "Radio");
                        break;
                    default: break;
                }

                // Enum.Parse throws for any form_field value with no matching GroupingType name,
                // and the id cast throws if "id" is missing.
                var grouping = new InterestGrouping((int)json_array[i].SelectToken("id"),
                    json_array[i].SelectToken("name").ToString(),
                    (GroupingType)Enum.Parse(typeof(GroupingType), grouptype, true),
                    Convert.ToInt32(json_array[i].SelectToken("display_order").ToString()), 
                    interestgroups);

                o_interestgroupings.Add(grouping);
                interestgroups = new List<InterestGroup>();
            }

            return o_interestgroupings;
        }
        /// <summary>Add a single interest group</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Group_Name">the interest group to add - group names must be unique within a grouping</param>
        /// <param name="Grouping_ID">the grouping to add the new group to - get using listInterestGroupings(). If not supplied, the first grouping on the list is used</param>
        /// <returns/>
        public void ListInterestGroupAdd(String ID, String Group_Name, String Grouping_ID)
        {
            var parameters = new Dictionary<String, String>();
            parameters.Add("id", ID);
            parameters.Add("group_name", Group_Name);
            // With no grouping id the parameter is omitted, and per the summary the service uses
            // the first grouping on the list.
            if (!String.IsNullOrWhiteSpace(Grouping_ID))
                parameters.Add("grouping_id", Grouping_ID);

            this.MethodName = "listInterestGroupAdd";

            CallAPI("listInterestGroupAdd", parameters);
        }
        /// <summary>Add a single interest group</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Group_Name">the interest group to add - group names must be unique within a grouping</param>
        /// <returns/>
        public void ListInterestGroupAdd(String ID, String Group_Name)
        {
            // Passing null omits grouping_id from the request.
            ListInterestGroupAdd(ID, Group_Name, null);
        }
        private Boolean ConvertToBoolean(String method_response)
        {
            Boolean success = false;
            // Any response other than "true"/"false" is treated as an error message and thrown.
            if (Boolean.TryParse(method_response, out success)) return success;
            else throw new Exception(method_response);
        }
        /// <summary>Delete a single Interest Group - if the group name is the last group in the grouping, the entire grouping will be deleted as well.</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Group_Name">the interest group to delete</param>
        /// <param name="Grouping_ID">the grouping to delete the group from - get using listInterestGroupings()</param>
        /// <returns/>
        public void ListInterestGroupDel(String ID, String Group_Name, int Grouping_ID)
        {
            var parameters = new Dictionary<String, String>();
            parameters.Add("id", ID);
            parameters.Add("group_name", Group_Name);
            // Grouping_ID is an int here, so it is always sent, unlike in ListInterestGroupAdd.
            parameters.Add("grouping_id", Grouping_ID.ToString());

            this.MethodName = "listInterestGroupDel";

            CallAPI("listInterestGroupDel", parameters);
        }
        private Boolean ConvertToBooleanOrException(String method_response)
        {
            Boolean success = false;
            if (Boolean.TryParse(method_response, out success)) return success;
            else throw new Exception(method_response);
        }
        /// <summary>Create a new static segment to help manage list members.</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Name">a unique name for the segment</param>
        /// <returns/>
        public void ListStaticSegmentAdd(String ID, String Name)
        {
            var parameters = new Dictionary<String, String>();
            // Both values are trimmed before sending; null ID or Name throws.
            parameters.Add("id", ID.Trim());
            parameters.Add("name", Name.Trim());

            this.MethodName = "listStaticSegmentAdd";

            CallAPI("listStaticSegmentAdd", parameters);
        }
        private int ConvertToIntOrException(String method_response)
        {
            int count = 0;
            if (Int32.TryParse(method_response, out count)) return count;
            else throw new Exception(method_response);
        }
        /// <summary>Add list members to a Static Segment</summary>
        /// <param name="ID">the list to connect to. Get by calling lists()</param>
        /// <param name="Seg_ID">the id of the static segment to modify - use listStaticSegments() to find the segment id</param>
        /// <param name="Batch">a array of up to 10,000 email_address values</param>
        /// <returns/>
        public void ListStaticSegmentMembersAdd(String ID, int Seg_ID, List<String> Batch)
        {
            var parameters = new Dictionary<String, String>();
            parameters.Add("id", ID.Trim());
            // Converting an int to text leaves nothing to trim; the Trim has no effect.
            parameters.Add("seg_id", Seg_ID.ToString().Trim());

            var batchCount = 0;
            // Emails are sent as batch[0], batch[1], ... in list order; duplicates are sent as is,
            // and the summary limits a batch to 10,000 addresses.
            foreach(String email in Batch)
            {
                parameters.Add("batch[" + batchCount + "]", email);
                batchCount++;
            }

            this.MethodName = "listStaticSegmentMembersAdd";

            CallAPI("listStaticSegmentMembersAdd", parameters);
        }
        private List<ListStaticSegmentAddMembersResults> Convert_to_ListOfListStaticSegmentAddMembersResults(String Method_Response)
        {
            JArray json_array;
            List<ListStaticSegmentAddMembersResults> results = new List<ListStaticSegmentAddMembersResults>();
            try
            {
                json_array = JArray.Parse(Method_Response);
                // An error object fails JArray.Parse and lands in the catch, so errors surface as
                // an empty result list, not an exception.
                if (json_array.SelectToken("error") != null)
                {
                    throw new Exception(json_array.SelectToken("error").ToString());
                }
            }
            catch { return results; }

            for(int i = 0; i < json_array.Count; i++)
            {
                var ListStatSeg_AddMembers = new ListStaticSegmentAddMembersResults(new List<ListStaticSegmentAddMembersError>(), 0);
                ListStatSeg_AddMembers.Success = Convert.ToInt32(json_array[i].SelectToken("success").ToString());

                ListStaticSegmentAddMembersError ListStatSeg_AddMemb_Errors;
                // Each failed email becomes one error entry on the result; a missing "errors"
                // token throws here.
                foreach(var item in json_array[i].SelectToken("errors"))
                {
                    ListStatSeg_AddMemb_Errors = new ListStaticSegmentAddMembersError(item.SelectToken("code").ToString(),
                        item.SelectToken("email").ToString(),
                        item.SelectToken("message").ToString());
                    ListStatSeg_AddMembers.Errors.Add(ListStatSeg_AddMemb_Errors);
                }
                results.Add(ListStatSeg_AddMembers);
            }

            return results;
        }
        /// <summary>Retrieve the templates available to the account</summary>
        /// <param name="Types">optional - types of templates to return</param>
        /// <param name="Filters">optional - filters for which templates are returned</param>
        /// <returns/>
        public void TemplatesList(Template_Types_Options Types = null, TemplateFilters Filters = null)
        {
            var parameters = new Dictionary<String, String>();
            if (Types != null)
            {
                // Defaults named here (user true, gallery and base false) never take effect,
                // because a bool's ToString() is never blank; the actual flag values are always
                // sent.
                parameters.Add("types[user]", (String.IsNullOrWhiteSpace(Types.User.ToString()) == true) ? "true" : Types.User.ToString().ToLower());
                parameters.Add("types[gallery]", (String.IsNullOrWhiteSpace(Types.Gallery.ToString()) == true) ? "false" : Types.Gallery.ToString().ToLower());
                parameters.Add("types[base]", (String.IsNullOrWhiteSpace(Types.Base.ToString()) == true) ? "false" : Types.Base.ToString().ToLower());
            }
            if (Filters != null)
            {
                // Category and FolderID are sent only when not null; a value whose text is
                // whitespace is sent as an empty string.
                if (Filters.Category != null)
                    parameters.Add("filters[category]", (String.IsNullOrWhiteSpace(Filters.Category.ToString()) == true) ? "" : Filters.Category.ToString());
                if (Filters.FolderID != null)
                    parameters.Add("filters[folder_id]", (String.IsNullOrWhiteSpace(Filters.FolderID.ToString()) == true) ? "" : Filters.FolderID.ToString());
                // The three flag filters are always sent once Filters is supplied, lowercased to
                // "true"/"false".
                parameters.Add("filters[inactive]", (String.IsNullOrWhiteSpace(Filters.InactiveOnly.ToString()) == true) ? "false" : Filters.InactiveOnly.ToString().ToLower());
                parameters.Add("filters[include_inactive]", (String.IsNullOrWhiteSpace(Filters.IncludeInactive.ToString()) == true) ? "false" : Filters.IncludeInactive.ToString().ToLower());
                parameters.Add("filters[include_drag_and_drop]", (String.IsNullOrWhiteSpace(Filters.IncludeDragDrop.ToString()) == true) ? "false" : Filters.IncludeDragDrop.ToString().ToLower());
            }

            this.MethodName = "templatesList";

            CallAPI("templatesList", parameters);
        }
        /// <summary>Retrieve the templates available to the account</summary>
        /// <returns/>
        public void TemplatesList()
        {
            // With neither argument, no types or filters keys are sent at all.
            TemplatesList(null, null);
        }
        /// <summary>Retrieve the templates available to the account</summary>
        /// <param name="Types">optional - types of templates to return</param>
        /// <returns/>
        public void TemplatesList(Template_Types_Options Types)
        {
            TemplatesList(Types, null);
        }
        /// <summary>Retrieve the templates available to the account</summary>
        /// <param name="Filters">optional - filters for which templates are returned</param>
        /// <returns/>
        public void TemplatesList(TemplateFilters Filters)
        {
            TemplatesList(null, Filters);
        }
        #endregion
    }
    #endregion
}
