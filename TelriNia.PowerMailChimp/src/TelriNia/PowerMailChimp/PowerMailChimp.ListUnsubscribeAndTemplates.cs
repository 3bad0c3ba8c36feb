using Newtonsoft.Json.Linq;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.List;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Adds multiple existing list members to a static segment.
        /// </summary>
        /// <remarks> Maximum batch sizes are 1,000 email addresses for regular lists, 250 for lists with 10,000+ subscribers. If you send multiple requests for the same list or segment at the same time, you might encounter an error. It's best to submit requests sequentially and wait for a response </remarks>
        /// <param name="ListID"></param>
        /// <param name="Seg_ID"> The unique id for the static segment. Static Segments are unique to list ids</param>
        /// <param name="Batch"> Emails to add to your static segment</param>
        /// Returns
        /// - total_added number
        /// The number of subscribers successfully added to the static segment.
        /// - total_skipped number
        /// The number of subscribers NOT successfully added to the static segment.
        /// - errors []:
        /// - code number
        /// The error code, if any are returned.
        /// - error string
        /// The error message describing the issue encountered.
        /// - email string
        /// The email address on which the error occurred.
        /// HTTP Response Codes
        /// 200 (OK)- Successfully completed the request. (GET, PATCH, PUT, POST, DELETE)
        public List<ListStaticSegmentAddMembersResults> ListStaticSegmentMembersAdd(string ListID, Int32 Seg_ID, List<string> Batch)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();
            ApiArguments.Add("ListID", ListID.Trim());
            ApiArguments.Add("Seg_ID", Seg_ID.ToString().Trim());
            // Each address gets its own indexed key: Batch[0], Batch[1], and so on.
            for (int i = 0; i < Batch.Count; i++)
                ApiArguments.Add("Batch[" + i + "]", Batch[i].Trim());

            string Result = SendMethodRequest("list-static-segment-members-add", ApiArguments);
            List<ListStaticSegmentAddMembersResults> results = new List<ListStaticSegmentAddMembersResults>();
            JArray Data_Array;
            JObject Data_Message;
            try
            {
                // The reply is parsed as an array first. If it is a JSON object instead,
                // JArray.Parse throws and the catch below re-reads it as an object. Any exception
                // raised inside this try also ends up in that catch.
                Data_Array = JArray.Parse(Result);
                if (Data_Array.SelectToken("error") != null)
                {
                    throw new Exception(Data_Array.SelectToken("error").ToString());
                }
            }
            catch
            {
                // An object reply is either an error or the service's one result. If it has an
                // "error" key, that text is rethrown. Otherwise it is read below as the only
                // element.
                Data_Message = JObject.Parse(Result);
                if (Data_Message.SelectToken("error") != null)
                {
                    throw new Exception(Data_Message.SelectToken("error").ToString());
                }
                Data_Array = new JArray(Data_Message);
            }

            // Each array element becomes one result, so the output has as many entries as the
            // reply array.
            foreach (JToken item in Data_Array)
            {
                ListStaticSegmentAddMembersResults result = new ListStaticSegmentAddMembersResults();
                result.Errors = new List<ListStaticSegmentAddMembersError>();
                // Only total_added is read into Success, and total_skipped is not kept. If
                // total_added is missing, SelectToken returns null and ToString throws.
                result.Success = Convert.ToInt32(item.SelectToken("total_added").ToString());

                // Every element must carry an "errors" array, even an empty one. Enumerating a
                // null token throws.
                foreach (JToken error in item.SelectToken("errors"))
                {
                    // code, error and email are all required on each error entry. The code is kept
                    // as text, not converted to a number.
                    result.Errors.Add(new ListStaticSegmentAddMembersError(error.SelectToken("code").ToString(), error.SelectToken("email").ToString(), error.SelectToken("error").ToString()));
                }

                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// Update the name of an Interest Group.
        /// </summary>
        /// <remarks> returns true </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="OldName"> The current name of the Interest Group </param>
        /// <param name="NewName"> The new name for the Interest Group </param>
        /// <param name="GroupingID"> The id of the grouping for the interest group, if there are multiple </param>
        public bool ListInterestGroupUpdate(string ListID, string OldName, string NewName, int GroupingID)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();
            ApiArguments.Add("ListID", ListID.Trim());
            ApiArguments.Add("OldName", OldName.Trim());
            ApiArguments.Add("NewName", NewName.Trim());
            ApiArguments.Add("GroupingID", GroupingID.ToString().Trim());

            string Result = SendMethodRequest("list-interest-group-update", ApiArguments);
            // A successful rename comes back as the bare literal true. Trimming and lowering first
            // means a reply such as " True\n" also counts.
            if (Result.Trim().ToLower() == "true")
            {
                return true;
            }
            // Any other reply must be a JSON object. Plain non-JSON text makes JObject.Parse throw
            // rather than return false.
            JObject Data_Message = JObject.Parse(Result);
            if (Data_Message.SelectToken("error") != null)
            {
                throw new Exception(Data_Message.SelectToken("error").ToString());
            }

            // This is reached only when the reply is an object without an "error" key. The caller
            // gets false and no exception.
            return false;
        }

        /// <summary>
        /// Update the name of an Interest Group.
        /// </summary>
        /// <remarks> returns true </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="OldName"> The current name of the Interest Group </param>
        /// <param name="NewName"> The new name for the Interest Group </param>
        public bool ListInterestGroupUpdate(string ListID, string OldName, string NewName)
        {
            // With this overload the grouping id is always sent as 1.
            return ListInterestGroupUpdate(ListID, OldName, NewName, 1);
        }

        /// <summary>
        /// Unsubscribe a member from a list
        /// </summary>
        /// <remarks> returns true if they are unsubscribed </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="Email"> The current email of the member</param>
        public bool ListUnsubscribe(string ListID, string Email, UnsubscribeOptions Options)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();
            // ListID is passed as given, while Email is trimmed, so surrounding spaces in the list
            // id reach the service.
            ApiArguments.Add("ListID", ListID);
            ApiArguments.Add("Email", Email.Trim());
            // A null Options object, or a flag left without a value, sends no key at all. The
            // service then applies its own default for that flag.
            if (Options != null)
            {
                if (Options.DeleteMember.HasValue)
                    ApiArguments.Add("DeleteMember", Options.DeleteMember.Value.ToString().ToLower());
                if (Options.SendGoodby.HasValue)
                    ApiArguments.Add("SendGoodbye", Options.SendGoodby.Value.ToString().ToLower());
                if (Options.SendNotify.HasValue)
                    ApiArguments.Add("SendNotify", Options.SendNotify.Value.ToString().ToLower());

            }

            string Result = SendMethodRequest("list-unsubscribe", ApiArguments);
            bool success = false;

            // TryParse accepts only "true" or "false" (trimmed), and the result is the service's
            // own answer. Anything else is taken to be a JSON object.
            if (!bool.TryParse(Result.Trim().ToLower(), out success))
            {
                // A reply that is neither a boolean nor JSON makes Parse throw here.
                JObject Data_Message = JObject.Parse(Result);
                if (Data_Message.SelectToken("error") != null)
                {
                    throw new Exception(Data_Message.SelectToken("error").ToString());
                }
                // TryParse failed on this path, so success is false whenever no error key was
                // present.
                return success;
            }
            return success;
        }

        /// <summary>
        /// Unsubscribe a member from a list
        /// </summary>
        /// <remarks> returns true if they are unsubscribed </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="Email"> The current email of the member</param>
        public bool ListUnsubscribe(string ListID, string Email)
        {
            // Passing null means the service decides delete, goodbye and notify behaviour.
            return ListUnsubscribe(ListID, Email, null);
        }

        /// <summary>
        /// Unsubscribe a batch of email addresses to a list
        /// </summary>
        /// <remarks> 
        /// Unsubscribe batch of email addresses to a list at once which may be faster than one at a time for large lists. If you are subscribing a lot of users at once, you should consider using the function listBatchSubscribe() instead, 
        /// which will handle large lists by breaking them up into smaller operations and return the results.
        /// 
        /// Returns how many users were successfully unsubscribed and optionally a list of errors encountered
        /// </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="Emails"> Emails to remove from your list</param>
        public BatchUnsubscribe ListBatchUnsubscribe(string ListID, List<string> Emails, UnsubscribeOptions Options)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();

            // Each address gets its own indexed key: Emails[0], Emails[1], and so on. This keeps
            // duplicate addresses from colliding in the dictionary. An empty list sends only
            // ListID and any options, and a null list throws.
            int x = 0;
            ApiArguments.Add("ListID", ListID);
            foreach (string em in Emails)
            {
                // Addresses are sent untrimmed, unlike the single-address unsubscribe.
                ApiArguments.Add("Emails[" + (x++) + "]", em);
            }

            if (Options != null)
            {
                if (Options.DeleteMember.HasValue)
                    ApiArguments.Add("DeleteMember", Options.DeleteMember.Value.ToString().ToLower());
                if (Options.SendGoodby.HasValue)
                    ApiArguments.Add("SendGoodbye", Options.SendGoodby.Value.ToString().ToLower());
                if (Options.SendNotify.HasValue)
                    ApiArguments.Add("SendNotify", Options.SendNotify.Value.ToString().ToLower());
            }



            string Result = SendMethodRequest("list-batch-unsubscribe", ApiArguments);
            // The batch reply is always expected to be a JSON object. Its "error" key is checked
            // before any counts are read.
            JObject Data_Message = JObject.Parse(Result);
            if (Data_Message.SelectToken("error") != null)
            {
                throw new Exception(Data_Message.SelectToken("error").ToString());
            }
            MCList<Types.List.BatchError> Errors = new MCList<Types.List.BatchError>();
            // "errors" is optional. When it is absent, the returned Errors collection is empty but
            // not null.
            if (Data_Message.SelectToken("errors") != null)
            {
                foreach (JToken t in Data_Message.SelectToken("errors"))
                {
                    // Each error entry needs an integer code plus message and email. A missing
                    // field throws while the result is being built.
                    Errors.Add(new Types.List.BatchError((int)t.SelectToken("code"), t.SelectToken("message").ToString(), t.SelectToken("email").ToString()));
                }
            }
            // success_count and error_count must both be present. Casting a missing token to int
            // throws instead of yielding zero. For example, 3 addresses sent with 1 rejected would
            // typically read 2 and 1.
            Int32 removed = (int)Data_Message.SelectToken("success_count");
            Int32 errors = (int)Data_Message.SelectToken("error_count");
            return new BatchUnsubscribe(removed, errors, Errors);
        }

        /// <summary>
        /// Unsubscribe a batch of email addresses to a list
        /// </summary>
        /// <remarks> 
        /// Unsubscribe batch of email addresses to a list at once which may be faster than one at a time for large lists. If you are subscribing a lot of users at once, you should consider using the function listBatchSubscribe() instead, 
        /// which will handle large lists by breaking them up into smaller operations and return the results.
        /// 
        /// Returns how many users were successfully unsubscribed and optionally a list of errors encountered
        /// </remarks>
        /// <param name="ListID"> The unique id for the list </param>
        /// <param name="Emails"> Emails to remove from your list</param>
        public BatchUnsubscribe ListBatchUnsubscribe(string ListID, List<string> Emails)
        {
            return ListBatchUnsubscribe(ListID, Emails, null);
        }


        /// <summary>
        /// Retrieve all templates defined for an account.
        /// </summary>
        /// <remarks>
        ///     returns a list of templateInfo 
        ///         - templateId number
        ///         Id of the template; this is the Template_ID used to send the template in campaign functions.
        ///         
        ///         - layout string
        ///         The general layout of the template, one of:
        ///         
        ///             - Design 
        ///             A template created with the drag and drop email Template_Builder
        ///             - Basic
        ///             A template from the list of basic responsive email templates
        ///             - Code 
        ///             Basic HTML email
        ///             
        ///         - name string
        ///         The name of the template
        ///         
        ///         - preview_image string
        ///         URL for a full-size image of the template
        ///         
        ///         - date_created string
        ///         Date the template was created
        ///         
        ///         - createdByUser boolean
        ///         Was the template created by the target user
        ///         
        ///         - liveSource boolean
        ///         Is the live source file available
        ///         
        ///         - folder_id string
        ///         The current folder id the template is assigned
        /// </remarks>
        /// <param name="Types"> Types of templates to return (see Template_Type_Options class)</param>
        /// <param name="Filters"> The filter (see Template_Filters class)</param>
        public TemplateListResult TemplatesList(Template_Types_Options Types = null, TemplateFilters Filters = null)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();

            // The type flags are sent only when Types is given, and then all three are sent
            // together. Their values are lowercased, so True becomes true.
            if (Types != null)
            {
                ApiArguments.Add("user", String.IsNullOrWhiteSpace(Types.User.ToString()) ? "true" : Types.User.ToString().ToLower());
                ApiArguments.Add("gallery", String.IsNullOrWhiteSpace(Types.Gallery.ToString()) ? "false" : Types.Gallery.ToString().ToLower());
                ApiArguments.Add("base", String.IsNullOrWhiteSpace(Types.Base.ToString()) ? "false" : Types.Base.ToString().ToLower());
            }

            // category and folder_id are added only when they are set. The two inactive flags are
            // always sent once Filters is given.
            if (Filters != null)
            {
                if (Filters.Category != null)
                    ApiArguments.Add("category", String.IsNullOrWhiteSpace(Filters.Category.ToString()) ? "" : Filters.Category.ToString());
                if (Filters.FolderID != null)
                    ApiArguments.Add("folder_id", String.IsNullOrWhiteSpace(Filters.FolderID.ToString()) ? "" : Filters.FolderID.ToString());
                ApiArguments.Add("inactives_only", String.IsNullOrWhiteSpace(Filters.InactiveOnly.ToString()) ? "false" : Filters.InactiveOnly.ToString().ToLower());
                ApiArguments.Add("include_inactives", String.IsNullOrWhiteSpace(Filters.IncludeInactive.ToString()) ? "false" : Filters.IncludeInactive.ToString().ToLower());
            }



            // This listing uses a GET request, whereas ListTemplateResults sends "templates-list"
            // through SendMethodRequest.
            string Result = SendGetRequest("templates-list", ApiArguments);

            // The reply is an object keyed by template type. An "error" key anywhere at the top
            // level aborts the whole listing.
            JObject Data_Message = JObject.Parse(Result);
            if (Data_Message.SelectToken("error") != null)
            {
                throw new Exception(Data_Message.SelectToken("error").ToString());
            }
            TemplateListResult results = new TemplateListResult();
            // Section names are matched without regard to case, and unknown keys are skipped. Any
            // section missing from the reply leaves its list null, not empty.
            foreach (KeyValuePair<string, JToken> item in Data_Message)
            {
                JToken value = item.Value;
                if (item.Key.ToLower().Equals("user"))
                {
                    results.UserTemplates = new List<TemplateListInfo>();
                    foreach (JToken template in value)
                    {
                        TemplateListInfo templateFinal = new TemplateListInfo();
                        // Every field read below must exist on each template. A missing token
                        // makes ToString throw, and a missing id or flag goes through Convert.
                        templateFinal.TemplateID = Convert.ToInt32(template.SelectToken("id"));
                        templateFinal.Name = template.SelectToken("name").ToString();
                        templateFinal.Layout = template.SelectToken("layout").ToString();
                        templateFinal.Category = template.SelectToken("category").ToString();
                        templateFinal.PreviewImageUrl = template.SelectToken("preview_image").ToString();
                        templateFinal.DateCreated = template.SelectToken("date_created").ToString();
                        templateFinal.Active = Convert.ToBoolean(template.SelectToken("active"));
                        templateFinal.EditSource = Convert.ToBoolean(template.SelectToken("edit_source"));
                        // folder_id is read only for user templates. Gallery and base entries
                        // leave FolderId unset.
                        templateFinal.FolderId = template.SelectToken("folder_id").ToString();

                        results.UserTemplates.Add(templateFinal);
                    }
                }
                else if (item.Key.ToLower().Equals("gallery"))
                {
                    results.GalleryTemplates = new List<TemplateListInfo>();
                    foreach (JToken template in value)
                    {
                        TemplateListInfo templateFinal = new TemplateListInfo();
                        templateFinal.TemplateID = Convert.ToInt32(template.SelectToken("id"));
                        templateFinal.Name = template.SelectToken("name").ToString();
                        templateFinal.Layout = template.SelectToken("layout").ToString();
                        templateFinal.Category = template.SelectToken("category").ToString();
                        templateFinal.PreviewImageUrl = template.SelectToken("preview_image").ToString();
                        templateFinal.DateCreated = template.SelectToken("date_created").ToString();
                        templateFinal.Active = Convert.ToBoolean(template.SelectToken("active"));
                        templateFinal.EditSource = Convert.ToBoolean(template.SelectToken("edit_source"));

                        results.GalleryTemplates.Add(templateFinal);
                    }
                }
                else if (item.Key.ToLower().Equals("base"))
                {
                    results.BaseTemplates = new List<TemplateListInfo>();
                    foreach (JToken template in value)
                    {
                        TemplateListInfo templateFinal = new TemplateListInfo();
                        templateFinal.TemplateID = Convert.ToInt32(template.SelectToken("id"));
                        templateFinal.Name = template.SelectToken("name").ToString();
                        templateFinal.Layout = template.SelectToken("layout").ToString();
                        templateFinal.Category = template.SelectToken("category").ToString();
                        templateFinal.PreviewImageUrl = template.SelectToken("preview_image").ToString();
                        templateFinal.DateCreated = template.SelectToken("date_created").ToString();
                        templateFinal.Active = Convert.ToBoolean(template.SelectToken("active"));
                        templateFinal.EditSource = Convert.ToBoolean(template.SelectToken("edit_source"));

                        results.BaseTemplates.Add(templateFinal);
                    }
                }

            }

            return results;
        }

        /// <summary>
        /// Retrieve all templates defined for an account.
        /// </summary>
        /// <remarks>
        ///     returns a list of templateInfo 
        ///         - templateId number
        ///         Id of the template; this is the Template_ID used to send the template in campaign functions.
        ///         
        ///         - layout string
        ///         The general layout of the template, one of:
        ///         
        ///             - Design 
        ///             A template created with the drag and drop email Template_Builder
        ///             - Basic
        ///             A template from the list of basic responsive email templates
        ///             - Code 
        ///             Basic HTML email
        ///             
        ///         - name string
        ///         The name of the template
        ///         
        ///         - preview_image string
        ///         URL for a full-size image of the template
        ///         
        ///         - date_created string
        ///         Date the template was created
        ///         
        ///         - createdByUser boolean
        ///         Was the template created by the target user
        ///         
        ///         - liveSource boolean
        ///         Is the live source file available
        ///         
        ///         - folder_id string
        ///         The current folder id the template is assigned
        /// </remarks>
        public TemplateListResult TemplatesList()
        {
            // Sends no type or filter arguments, so the service returns its default selection.
            return TemplatesList(null, null);
        }

        /// <summary>
        /// Retrieve all templates defined for an account.
        /// </summary>
        /// <remarks>
        ///     returns a list of templateInfo 
        ///         - templateId number
        ///         Id of the template; this is the Template_ID used to send the template in campaign functions.
        ///         
        ///         - layout string
        ///         The general layout of the template, one of:
        ///         
        ///             - Design 
        ///             A template created with the drag and drop email Template_Builder
        ///             - Basic
        ///             A template from the list of basic responsive email templates
        ///             - Code 
        ///             Basic HTML email
        ///             
        ///         - name string
        ///         The name of the template
        ///         
        ///         - preview_image string
        ///         URL for a full-size image of the template
        ///         
        ///         - date_created string
        ///         Date the template was created
        ///         
        ///         - createdByUser boolean
        ///         Was the template created by the target user
        ///         
        ///         - liveSource boolean
        ///         Is the live source file available
        ///         
        ///         - folder_id string
        ///         The current folder id the template is assigned
        /// </remarks>
        /// <param name="Types"> Types of templates to return (see Template_Type_Options class)</param>
        public TemplateListResult TemplatesList(Template_Types_Options Types)
        {
            return TemplatesList(Types, null);
        }

        /// <summary>
        /// Retrieve all templates defined for an account.
        /// </summary>
        /// <remarks>
        ///     returns a list of templateInfo 
        ///         - templateId number
        ///         Id of the template; this is the Template_ID used to send the template in campaign functions.
        ///         
        ///         - layout string
        ///         The general layout of the template, one of:
        ///         
        ///             - Design 
        ///             A template created with the drag and drop email Template_Builder
        ///             - Basic
        ///             A template from the list of basic responsive email templates
        ///             - Code 
        ///             Basic HTML email
        ///             
        ///         - name string
        ///         The name of the template
        ///         
        ///         - preview_image string
        ///         URL for a full-size image of the template
        ///         
        ///         - date_created string
        ///         Date the template was created
        ///         
        ///         - createdByUser boolean
        ///         Was the template created by the target user
        ///         
        ///         - liveSource boolean
        ///         Is the live source file available
        ///         
        ///         - folder_id string
        ///         The current folder id the template is assigned
        /// </remarks>
        /// <param name="Filters"> The filter (see Template_Filters class)</param>
        public TemplateListResult TemplatesList(TemplateFilters Filters)
        {
            return TemplatesList(null, Filters);
        }




        /// <summary>
        /// Retrieve all templates defined for an account.
        /// </summary>
        /// <returns>
        /// a list of templates (describes an individual template)
        /// </returns>
        /// <param name="types">Types</param>
        /// <param name="category">category</param>
        /// <param name="inactives">Inactives</param>
        public List<ListTemplatesResults> ListTemplateResults(Template_Types_Options types, string category, Template_Inactives_Options inactives)
        {
            Dictionary<string, string> ApiArguments = new Dictionary<string, string>();


            if (types != null)
            {
                // The type flags are lowercased so the service receives true and false, not True
                // and False.
                ApiArguments.Add("user", String.IsNullOrWhiteSpace(types.User.ToString()) ? "true" : types.User.ToString().ToLower());
                ApiArguments.Add("gallery", String.IsNullOrWhiteSpace(types.Gallery.ToString()) ? "false" : types.Gallery.ToString().ToLower());
                ApiArguments.Add("base", String.IsNullOrWhiteSpace(types.Base.ToString()) ? "false" : types.Base.ToString().ToLower());
            }
            // category is required here and is always sent. A null category throws before any
            // request is made.
            ApiArguments.Add("category", category.Trim());
            if (inactives != null)
            {
                ApiArguments.Add("inactives_only", String.IsNullOrWhiteSpace(inactives.Only.ToString()) ? "false" : inactives.Only.ToString().ToLower());

                ApiArguments.Add("include_inactive", String.IsNullOrWhiteSpace(inactives.Include.ToString()) ? "false" : inactives.Include.ToString().ToLower());
            }
            string Result = SendMethodRequest("templates-list", ApiArguments);
            List<ListTemplatesResults> Final = new List<ListTemplatesResults>();
            JObject Data_Message = JObject.Parse(Result);
            if (Data_Message.SelectToken("error") != null)
            {
                throw new Exception(Data_Message.SelectToken("error").ToString());
            }

            // Only the "user" section is collected, matched case-sensitively. Gallery and base
            // templates in the reply are dropped.
            foreach (KeyValuePair<string, JToken> section in Data_Message)
            {
                if (!String.IsNullOrWhiteSpace(section.Key) && section.Key.Equals("user"))
                {
                    foreach (JToken template in section.Value)
                    {
                        // id and edit_source are converted from their string forms. edit_source
                        // must therefore read "True" or "False", and a missing field throws.
                        Final.Add(new ListTemplatesResults(Convert.ToInt32(template.SelectToken("id").ToString()),
                        template.SelectToken("name").ToString(),
                        template.SelectToken("layout").ToString(),
                        template.SelectToken("preview_image").ToString(),
                        template.SelectToken("date_created").ToString(),
                        Convert.ToBoolean(template.SelectToken("edit_source").ToString())));

                    }

                }
            }
            return Final;
        }
    }
}
