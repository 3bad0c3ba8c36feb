using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using TelriNia.PowerMailChimp.SL.Types;
using static TelriNia.PowerMailChimp.SL.Types.Campaign;
using static TelriNia.PowerMailChimp.SL.Types.Campaign.Content;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace TelriNia.PowerMailChimp.SL
{
    public partial class PowerMailChimp
    {
        #region "Actions"

        #region "Template Management Actions"

        /// <summary>
        /// Parse the result from the templates list method into user, gallery and base templates.
        /// </summary>
        /// <param name="JSONString">The JSON result from mailchimp</param>
        /// <returns>TemplateListResult</returns>
        private TemplateListResult ParseTemplateListResult(string JSONString)
        {
            JObject obj = JObject.Parse(JSONString);

            // A service error is thrown here as an exception carrying the error text. The other
            // parsers instead return the message in an Error field.
            if (obj.SelectToken("error") != null)
                throw new Exception(obj.SelectToken("error").ToString());

            var result = new TemplateListResult();

            foreach (var Templates in obj)
            {
                // Keys are lowercased so "User", "GALLERY" and similar spellings still match.
                // Unknown keys are ignored, and a group absent from the reply leaves its list
                // null.
                string key = Templates.Key.ToLower();

                if (key.Equals("user"))
                {
                    result.UserTemplates = new List<TemplateListInfo>();
                    foreach (var itemList in Templates.Value)
                    {
                        TemplateListInfo template = ParseTemplateListInfo(itemList);
                        // Only user templates carry folder_id, so only they read it. A user item
                        // without it makes SelectToken return null and ToString throw.
                        template.FolderId = itemList.SelectToken("folder_id").ToString();
                        result.UserTemplates.Add(template);
                    }
                }
                else if (key.Equals("gallery"))
                {
                    result.GalleryTemplates = new List<TemplateListInfo>();
                    foreach (var itemList in Templates.Value)
                    {
                        result.GalleryTemplates.Add(ParseTemplateListInfo(itemList));
                    }
                }
                else if (key.Equals("base"))
                {
                    result.BaseTemplates = new List<TemplateListInfo>();
                    foreach (var itemList in Templates.Value)
                    {
                        result.BaseTemplates.Add(ParseTemplateListInfo(itemList));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Read the fields shared by every kind of template in the templates list.
        /// </summary>
        /// <param name="item">One template from the JSON result</param>
        /// <returns>TemplateListInfo</returns>
        private TemplateListInfo ParseTemplateListInfo(JToken item)
        {
            var template = new TemplateListInfo();
            // Every field here is required. A missing key yields a null token and ToString throws.
            // Non-numeric ids make Convert.ToInt32 throw.
            template.TemplateID = Convert.ToInt32(item.SelectToken("id").ToString());
            template.Name = item.SelectToken("name").ToString();
            template.Layout = item.SelectToken("layout").ToString();
            template.Category = item.SelectToken("category").ToString();
            template.PreviewImageUrl = item.SelectToken("preview_image").ToString();
            template.DateCreated = item.SelectToken("date_created").ToString();
            // Json.NET renders a boolean token as "True" or "False", which Convert.ToBoolean
            // accepts without regard to case.
            template.Active = Convert.ToBoolean(item.SelectToken("active").ToString());
            template.EditSource = Convert.ToBoolean(item.SelectToken("edit_source").ToString());
            return template;
        }

        /// <summary>
        /// Request the list of templates.
        /// Given the following Templates hierarchy: Gallery -> Base -> User
        /// </summary>
        /// <param name="types">The types of templates to search for.</param>
        /// <param name="category">Limit the templates returned to a specific category.</param>
        /// <param name="inactives">Where to include or exclusively show Inactive templates.</param>
        public void ListTemplateResults(Template_Types_Options types, String category, Template_Inactives_Options inactives)
        {
            var requestParams = new Dictionary<string, string>();

            if (types != null)
            {
                // Values are lowercased, so a value whose text is "True" is sent as "true". The
                // fallback applies only when the text form is blank.
                requestParams.Add("user", string.IsNullOrWhiteSpace(types.User.ToString()) ? "true" : types.User.ToString().ToLower());
                requestParams.Add("gallery", string.IsNullOrWhiteSpace(types.Gallery.ToString()) ? "false" : types.Gallery.ToString().ToLower());
                requestParams.Add("base", string.IsNullOrWhiteSpace(types.Base.ToString()) ? "false" : types.Base.ToString().ToLower());
            }

          
            // category must not be null, because Trim would throw. Unlike types and inactives, it
            // is always sent, even when empty.
            requestParams.Add("category", category.Trim());


            // When inactives is null, neither inactive flag is sent, and the service applies its
            // own default.
            if (inactives != null)
            {
                requestParams.Add("include_inactives", string.IsNullOrWhiteSpace(inactives.Include.ToString()) ? "false" : inactives.Include.ToString().ToLower());
                requestParams.Add("only_inactives", string.IsNullOrWhiteSpace(inactives.Only.ToString()) ? "false" : inactives.Only.ToString().ToLower());
            }


            MethodName = "templateListResult";
            CallAPI(MethodName, requestParams);
            
        }


        /// <summary>
        /// Parse the result from the templates list method.
        /// </summary>
        /// <param name="JSONString">The JSON result from mailchimp</param>
        /// <returns></returns>
        private List<ListTemplatesResults> ParseTemplateListResultInfo(string JSONString)
        {     
            var userTemplates = new ListTemplatesResults();
            var result = new List<ListTemplatesResults>();
            
            JObject obj = JObject.Parse(JSONString);

            // On an error reply the list holds exactly one entry, which carries only the Error
            // message. Callers should check Error before using the other fields.
            if (obj.SelectToken("error") != null)
            {
                userTemplates.Error = GetErrorMessage(obj.SelectToken("error").ToString());
                result.Add(userTemplates);
                return result;
            }

            foreach (var Templates in obj)
            {
                // Only the "user" group is kept here. Gallery and base templates in the same reply
                // are skipped.
                if (!string.IsNullOrWhiteSpace(Templates.Key) && Templates.Key.Equals("user"))
                {
                    foreach (var itemList in Templates.Value)
                    {
                        userTemplates = new ListTemplatesResults(
                                                                        Convert.ToInt32(itemList.SelectToken("id").ToString()), 
                                                                        itemList.SelectToken("name").ToString(), 
                                                                        itemList.SelectToken("layout").ToString(),
                                                                        itemList.SelectToken("preview_image").ToString(),
                                                                        itemList.SelectToken("date_created").ToString(), 
                                                                        Convert.ToBoolean(itemList.SelectToken("edit_source").ToString()),
                                                                        string.Empty
                                                                  );

                        result.Add(userTemplates);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get the information for a particular template.
        /// </summary>
        /// <param name="types">Type of update to get</param>
        /// <param name="tid">The ID of the template to retrieve (get the template_id from lists function).</param>
        public void GetTemplateInfo(int tid, Template_Info_Types_Options types)
        {
            var requestParams = new Dictionary<string, string>();

            requestParams.Add("tid", tid.ToString());
            
            // The type parameter is sent only when an options object is given. A blank Type within
            // it is sent as "default".
            if(types != null)
                requestParams.Add("type", string.IsNullOrWhiteSpace(types.Type) ? "default" : types.Type);

            MethodName = "templateInfo";
            CallAPI(MethodName, requestParams);
        }

        /// <summary>
        /// Get a specific template.
        /// </summary>
        /// <param name="JSONString">The JSON result from mailchimp</param>
        /// <returns>TemplateInfo</returns>
        private TemplateInfo ParseTemplateInfo(string JSONString)
        {
            var result = new TemplateInfo();
            
            try
            {
                JObject obj = JObject.Parse(JSONString);

                if (obj.SelectToken("error") != null)
                {
                    result.Error = GetErrorMessage(obj.SelectToken("error").ToString());
                    return result;
                }

                foreach (var Templates in obj)
                {
                    // Keys are compared case-sensitively here, unlike the lowercased comparison in
                    // ParseTemplateListResult.
                    if (Templates.Key == "default_content")
                    {
                        result.DefaultContent = new Dictionary<string, string>();
                        foreach (var itemList in Templates.Value)
                        {
                            // Each entry under default_content is read as one property. Values()
                            // yields its value, and if it yields several, only the last one is
                            // kept as the section's data.
                            var contentSplit = ((IEnumerable<JToken>)itemList).Values();
                            var entryText = itemList.ToString();

                            string data = string.Empty;
                            string section = string.Empty;

                            foreach (string sContent in contentSplit)
                            {
                                data = sContent;
                            }
                           
                            try
                            {
                                // The section name is whatever text comes before the first colon
                                // in the entry's text form, without the quote marks around it. If
                                // that text has no colon, the whole entry text is used.
                                string[] split = entryText.Split(':');
                                if (split != null && split.Length > 0) 
                                    section = split[0].Trim('"');
                            }
                            catch
                            { 
                            }
                            // If two entries produce the same section name, Add throws. The outer
                            // catch then returns the result filled so far, with the error.
                            result.DefaultContent.Add(section, data);
                        }

                    }

                    if (Templates.Key == "sections") 
                    {
                        result.Sections = new List<string>();

                        foreach (var itemList in Templates.Value)
                        {
                            result.Sections.Add(itemList.ToString());

                        }
                    }
                    if (Templates.Key == "source")
                    {
                        result.Source = Templates.Value.ToString();
                    }

                    if (Templates.Key == "preview")
                    {
                        result.Preview = Templates.Value.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                result.Error = GetErrorMessage(ex.Message);
                return result;
            }

            return result;
                            
        }

        /// <summary>
        /// Generate a basic template based on the content passed in.
        /// </summary>
        /// <param name="type">The type of content passed in. (can be html or text)</param>
        /// <param name="content">The actual content of the template.</param>
        public void GenerateTextFromTemplate(string type, string content)
        {
            var requestParams = new Dictionary<string, string>();

            requestParams.Add("type", type.ToString());
            requestParams.Add("content", content.ToString());

            MethodName = "templateGenerateContent";
            CallAPI(MethodName, requestParams);

        }

        
        /// <summary>
        /// Get a specific generated template.
        /// </summary>
        /// <param name="JSONString">The JSON result from mailchimp</param>
        /// <returns></returns>
        private string ParseTemplateGenerateContent(string JSONString)
        {
            // The reply is returned unchanged, with no error check.
            return JSONString;
        }

        #endregion

        #region "Campaign Actions"

        public void CampaignInfo(string Campaign_ID)
        {
            var requestParams = new Dictionary<string, string>();

            // Campaign_ID must not be null, because Trim would throw.
            requestParams.Add("cid", Campaign_ID.Trim());

            MethodName = "campaignInfo";
            CallAPI(MethodName, requestParams);
        }

        /// <summary>
        /// Parse the result from the campaigns method.
        /// </summary>
        /// <param name="JSONString">The JSON result from mailchimp</param>
        /// <returns></returns>
        private TelriNia.PowerMailChimp.SL.Types.Campaign.Campaigns ParseCampaignInfo(string JSONString)
        {
            JObject obj = JObject.Parse(JSONString);

            // On an error reply the result has a total of 0, no data list, and the error message.
            if (obj.SelectToken("error") != null)
                return new SL.Types.Campaign.Campaigns(0, null, GetErrorMessage(obj.SelectToken("error").ToString()));
              
            // The reply must contain "data" and "total"; otherwise ToString on the null token
            // throws.
            JArray jData = JArray.Parse(obj.SelectToken("data").ToString());
            TelriNia.PowerMailChimp.SL.Types.Campaign.MCList<CampaignsDataItem> oData = new SL.Types.Campaign.MCList<CampaignsDataItem>();

            foreach (var v in jData)
            {
                TelriNia.PowerMailChimp.SL.Types.Campaign.MCDateTime lastUpdate = new SL.Types.Campaign.MCDateTime();

                // A blank last_edit leaves lastUpdate at its default value instead of failing the
                // conversion.
                if (!string.IsNullOrWhiteSpace(v.SelectToken("last_edit").ToString()))
                    lastUpdate.Value = Convert.ToDateTime(v.SelectToken("last_edit").ToString());

                oData.Add(new SL.Types.Campaign.CampaignsDataItem(
                                            v.SelectToken("id").ToString(),
                                            (SL.Types.Campaign.Status)Enum.Parse(typeof(SL.Types.Campaign.Status), v.SelectToken("status").ToString(), true),
                                            v.SelectToken("title").ToString(),
                                            lastUpdate
                                            ));
            }
            
            return new TelriNia.PowerMailChimp.SL.Types.Campaign.Campaigns(
                                            Convert.ToInt32(obj.SelectToken("total").ToString()),
                                            oData,
                                            string.Empty
                                        );
        }


        /// <summary>
        /// Get all campaigns in an account.
        /// </summary>
        public void Campaigns(Dictionary<string, string> Filters, string campaignID)
        {            
            MethodName = "campaignsSearch";

            // A non-empty campaignID is added as the full_search filter.
            if (!string.IsNullOrEmpty(campaignID))
            {
                // This adds to a copy of the caller's dictionary, so the caller's filters stay as
                // they were. If Filters already has full_search, Add throws.
                Filters = new Dictionary<string, string>(Filters);
                Filters.Add("full_search", campaignID);
            }

            CallAPI(MethodName, Filters);
        }

        /// <summary>
        /// Get all campaigns in an account.
        /// </summary>
        public void Campaigns(string  campaignID)
         {
             // A fresh dictionary is passed, so only full_search, if any, is sent.
             Campaigns(new Dictionary<string,string>(), campaignID);
         }
        #endregion

        #endregion

    }
}
