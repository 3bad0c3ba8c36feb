using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static TelriNia.PowerMailChimp.Helper;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign;
using static TelriNia.PowerMailChimp.Types.Campaign.ReportData;
using static TelriNia.PowerMailChimp.Types.Campaign.Stats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace TelriNia.PowerMailChimp
{
    /// <summary>
    /// MailChimp Wrapper
    /// </summary>
    public partial class PowerMailChimp
    {
        #region Campaign
        #region Stats
        /// <summary>
        /// View detailed stats for members who take certain actions on a given campaign.
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull members for (can be gathered using CampaignList())</param>
        /// <param name="Status">Filter the list by a 'status'.  Possible values include: sent, hard, soft, open, click, bounce, unsub, abuse, or <c>null</c>.</param>
        /// <param name="Start">Paginated search(Page number)</param>
        /// <param name="Limit">Paginated search(Row count)</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.Members">Members</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.MembersDataItem">MembersDataItem</see>'s </returns>
        public Members CampaignMembers(string CampaignID, string Status, int? Start, int? Limit)
        {
            // Start values of zero, below zero or null are sent as "0". Limit must be from 1 to
            // 14999 or it becomes 5000, so a caller asking for 20000 rows gets 5000 with no error.
            Dictionary<string, string> pars = new Dictionary<string, string> { { "cid", CampaignID.Trim() }, { "start", Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : "0") : "0" }, { "limit", Limit.HasValue ? ((Limit.Value > 0 && Limit.Value < 15000) ? Limit.Value.ToString() : "5000") : "5000" } };
            if (!string.IsNullOrWhiteSpace(Status))
                pars.Add("status", Status);
            string result = SendMethodRequest("campaignMembers", pars);
            // A reply of exactly "[]" gives null instead of an empty Members, so callers must
            // check for null as well as a zero total.
            if (!result.Equals("[]"))
            {
                JObject j = JObject.Parse(result);
                // The service reports failures inside a JSON body, so an "error" token is turned
                // into an exception here before any other field is read.
                if (j.SelectToken("error") != null)
                    throw new Exception(j.SelectToken("error").ToString());
                MCList<MembersDataItem> miList = new MCList<MembersDataItem>();
                // A total of "0" returns at once with an empty list, and "data" is never read.
                if (j.SelectToken("total").ToString().Equals("0"))
                    return new Members(Convert.ToInt32(j.SelectToken("total").ToString()), miList);
                else
                {
                    JArray jr = JArray.Parse(j.SelectToken("data").ToString());
                    foreach (var k in jr)
                    {
                        // Status text is matched to SendStatus ignoring case. A status name with
                        // no enum member makes Enum.Parse throw, and that aborts the whole page.
                        SendStatus sendStatus = (SendStatus)Enum.Parse(typeof(SendStatus), k.SelectToken("status").ToString(), true);
                        miList.Add(
                            new MembersDataItem(
                                k.SelectToken("email").ToString(),
                                sendStatus,
                                k.SelectToken("open_count").ToString(),
                                k.SelectToken("click_count").ToString()
                                )
                                );
                    }
                    // Total is the server's match count across all pages, not miList.Count. For
                    // example, a limit of 100 with 250 matches gives total 250 and 100 items.
                    return new Members(Convert.ToInt32(j.SelectToken("total").ToString()), miList);
                }
            }
            else
                return null;
        }

        /// <summary>
        /// View detailed stats for members who take certain actions from a given campaign.
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull members for (can be gathered using CampaignList())</param>
        /// <param name="Status">Filter the list by a 'status'.  Possible values include: sent, hard, soft, open, click, bounce, unsub, abuse, or <c>null</c>.</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.Members">Members</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.MembersDataItem">MembersDataItem</see>'s </returns>
        public Members CampaignMembers(string CampaignID, string Status)
        {
            // Null Start and Limit become start 0 and limit 5000.
            return CampaignMembers(CampaignID, Status, null, null);
        }

        /// <summary>
        /// View detailed stats for members from a given campaign.
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull members for (can be gathered using CampaignList())</param>
        /// <param name="Start">Paginated search(Page number)</param>
        /// <param name="Limit">Paginated search(Row count)</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.Members">Members</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.MembersDataItem">MembersDataItem</see>'s </returns>
        public Members CampaignMembers(string CampaignID, int? Start, int? Limit)
        {
            // An empty Status means no "status" parameter is sent, so members of every status are
            // returned.
            return CampaignMembers(CampaignID, string.Empty, Start, Limit);
        }

        /// <summary>
        /// View detailed stats for all members from a given campaign.
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull members for (can be gathered using CampaignList())</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.Members">Members</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.Stats.MembersDataItem">MembersDataItem</see>'s </returns>
        public Members CampaignMembers(string CampaignID)
        {
            return CampaignMembers(CampaignID, string.Empty, null, null);
        }

        #endregion
        #region ReportData
        #region OpenedAIM
        /// <summary>
        /// Retrieve the most recent opens for up to 10k subscribers for an AIM campaign
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull most recent opens for (can be gathered using CampaignList())</param>
        /// <param name="Start">Paginated search(Page number)</param>
        /// <param name="Limit">Paginated search(Row count)</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.OpenedAIM">OpenedAIM</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.OpensData">OpensData</see>'s </returns>
        public OpenedAIM CampaignOpenedAIM(string CampaignID, int? Start, int? Limit)
        {
            // This uses the same clamp as CampaignMembers, but the default is 10000. Null, zero,
            // negative or 15000-and-above limits become 10000.
            Dictionary<string, string> pars = new Dictionary<string, string> { { "cid", CampaignID.Trim() }, { "start", Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : "0") : "0" }, { "limit", Limit.HasValue ? ((Limit.Value > 0 && Limit.Value < 15000) ? Limit.Value.ToString() : "10000") : "10000" } };
            string result = SendMethodRequest("campaignOpenedAIM", pars);
            // Unlike CampaignMembers, there is no "[]" check here, so a bare array reply makes
            // JObject.Parse throw instead of returning null.
            JObject j = JObject.Parse(result);
            if (j.SelectToken("error") != null)
                throw new Exception(j.SelectToken("error").ToString());
            JArray jr = JArray.Parse(j.SelectToken("data").ToString());
            MCList<OpensData> oList = new MCList<OpensData>();
            foreach (var k in jr)
            {
                // Opens is parsed with Convert.ToInt32, so a missing token throws a
                // NullReferenceException and non-numeric text throws a FormatException.
                oList.Add(new OpensData(k.SelectToken("email").ToString(), Convert.ToInt32(k.SelectToken("opens").ToString())));
            }
            // The explicit int cast requires "total" to be present and numeric. A missing token
            // fails here rather than defaulting to 0.
            return new OpenedAIM((int)j.SelectToken("total"), oList);
        }

        /// <summary>
        /// Retrieve the most recent opens for up to 10k subscribers for an AIM campaign
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull most recent opens for (can be gathered using CampaignList())</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.OpenedAIM">OpenedAIM</see> object containing the total match count and the found <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.OpensData">OpensData</see>'s </returns>
        public OpenedAIM CampaignOpenedAIM(string CampaignID)
        {
            return CampaignOpenedAIM(CampaignID, null, null);
        }

        #endregion
        #region NotOpenedAIM
        /// <summary>
        /// Retrieve a list of emails that were sent a campaign but did not open it out of up to 10k members
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull sent but not opened members (can be gathered using CampaignList())</param>
        /// <param name="Start">Paginated search(Page number)</param>
        /// <param name="Limit">Paginated search(Row count)</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.NotOpenedAIM">NotOpenedAIM</see> object containing the total match count and the found member email addresses </returns>
        public NotOpenedAIM CampaignNotOpenedAIM(string CampaignID, int? Start, int? Limit)
        {
            // The limit defaults to 10000 and out-of-range values are replaced, as in
            // CampaignOpenedAIM.
            Dictionary<string, string> pars = new Dictionary<string, string> { { "cid", CampaignID.Trim() }, { "start", Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : "0") : "0" }, { "limit", Limit.HasValue ? ((Limit.Value > 0 && Limit.Value < 15000) ? Limit.Value.ToString() : "10000") : "10000" } };
            string result = SendMethodRequest("campaignNotOpenedAIM", pars);
            JObject j = JObject.Parse(result);
            if (j.SelectToken("error") != null)
                throw new Exception(j.SelectToken("error").ToString());
            JArray jr = JArray.Parse(j.SelectToken("data").ToString());
            MCList<string> oList = new MCList<string>();
            // Each data entry is taken as a bare address string, not as an object with an "email"
            // field.
            foreach (var k in jr)
                oList.Add(k.ToString());
            return new NotOpenedAIM((int)j.SelectToken("total"), oList);
        }

        /// <summary>
        /// Retrieve a list of emails that were sent a campaign but did not open it out of up to 10k members
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull sent but not opened members (can be gathered using CampaignList())</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.NotOpenedAIM">NotOpenedAIM</see> object containing the total match count and the found member email addresses </returns>
        public NotOpenedAIM CampaignNotOpenedAIM(string CampaignID)
        {
            return CampaignNotOpenedAIM(CampaignID, null, null);
        }

        #endregion
        #region ClickDetailAIM
        /// <summary>
        /// Return the list of email addresses that clicked on a given url, and how many times they clicked
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull click statistics for (can be gathered using CampaignList())</param>
        /// <param name="URL">The URL of the link that was clicked on. Passing in the special value "ALL" will allow a caller to retrieve click stats for all links in the campaign.</param>
        /// <param name="Start">Paginated search(Page number)</param>
        /// <param name="Limit">Paginated search(Row count)</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.ClickDetailAIM">ClickDetailAIM</see> object containing the total match count and the found click statistics </returns>
        public ClickDetailAIM CampaignClickDetailAIM(string CampaignID, string URL, int? Start, int? Limit)
        {
            // URL is trimmed but not checked, so a null URL throws before any request is sent. The
            // value "ALL" is passed through unchanged.
            Dictionary<string, string> pars = new Dictionary<string, string> { { "cid", CampaignID.Trim() }, { "url", URL.Trim() }, { "start", Start.HasValue ? (Start.Value > 0 ? Start.Value.ToString() : "0") : "0" }, { "limit", Limit.HasValue ? ((Limit.Value > 0 && Limit.Value < 15000) ? Limit.Value.ToString() : "10000") : "10000" } };
            string result = SendMethodRequest("campaignClickDetailAIM", pars);
            JObject j = JObject.Parse(result);
            if (j.SelectToken("error") != null)
                throw new Exception(j.SelectToken("error").ToString());
            JArray jr = JArray.Parse(j.SelectToken("data").ToString());
            MCList<ClickDetail> cList = new MCList<ClickDetail>();
            foreach (var k in jr)
            {
                // Clicks must be numeric text; Convert.ToInt32 throws on anything else.
                cList.Add(new ClickDetail(k.SelectToken("email").ToString(), Convert.ToInt32(k.SelectToken("clicks").ToString())));
            }
            return new ClickDetailAIM((int)j.SelectToken("total"), cList);
        }

        /// <summary>
        /// Return the list of email addresses that clicked on a given url, and how many times they clicked
        /// </summary>
        /// <param name="CampaignID">The campaign id to pull click statistics for (can be gathered using CampaignList())</param>
        /// <param name="URL">The URL of the link that was clicked on. Passing in the special value "ALL" will allow a caller to retrieve click stats for all links in the campaign.</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.Campaign.ReportData.ClickDetailAIM">ClickDetailAIM</see> object containing the total match count and the found click statistics </returns>
        public ClickDetailAIM CampaignClickDetailAIM(string CampaignID, string URL)
        {
            return CampaignClickDetailAIM(CampaignID, URL, null, null);
        }

        #endregion
        #endregion
        #endregion
        #region Helper
        /// <summary>
        /// Returns all the basic information about your MailChimp account. We recommend this as a first call while developing so you can validate that your API keys are working.
        /// </summary>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Helper.AccountDetails">AccountDetails</see> (Health Score - Currently not used) </returns>
        public AccountDetails GetAccountDetails()
        {
            // This call takes no parameters, but an empty dictionary is still passed because
            // SendMethodRequest requires one.
            Dictionary<string, string> pars = new Dictionary<string, string> { };
            string result = SendMethodRequest("getAccountDetails", pars);
            JObject j = JObject.Parse(result);
            if (j.SelectToken("error") != null)
                throw new Exception(j.SelectToken("error").ToString());
            // Missing fields get defaults: strings become empty, is_trial becomes false and
            // is_approved becomes true. Booleans are lowercased before Convert.ToBoolean, which
            // accepts only "true" or "false" in any case, so a value such as "1" throws.
            return new AccountDetails(
                j.SelectToken("user_id") != null ? j.SelectToken("user_id").ToString() : string.Empty,
                j.SelectToken("login_id") != null ? j.SelectToken("login_id").ToString() : string.Empty,
                j.SelectToken("is_approved") != null ? Convert.ToBoolean(j.SelectToken("is_approved").ToString().ToLower()) : true,
                j.SelectToken("is_trial") != null ? Convert.ToBoolean(j.SelectToken("is_trial").ToString().ToLower()) : false,
                j.SelectToken("health_score") != null ? j.SelectToken("health_score").ToString() : string.Empty
                );
        }

        /// <summary>
        /// Returns the lists an email address is subscribed to.
        /// </summary>
        /// <param name="Email">The email to look up lists for.</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.MCList{T}">MCList&lt;string&gt;</see> object containing lists' <c>id</c></returns>
        /// <remarks>Static: False</remarks>
        public MCList<string> ListsForEmail(string Email)
        {
            // Blank or whitespace-only addresses are rejected before any request is made.
            if (string.IsNullOrWhiteSpace(Email))
                throw new Exception("Empty email address");
            Dictionary<string, string> pars = new Dictionary<string, string> { { "email_address", Email.Trim() } };
            string result = SendMethodRequest("listsForEmail", pars);
            MCList<string> lists = new MCList<string>();
            try
            {
                // A successful reply is a JSON array of list ids. Anything else fails to parse as
                // an array and falls through to the error-object check.
                JArray json = JArray.Parse(result);
                // Each element is cast to JValue, so a nested object or array in the reply throws
                // inside the try and is handled as a non-array reply.
                foreach (JValue j in json)
                {
                    lists.Add(j.ToString());
                }
            }
            catch
            {
                // If the reply is an object without "error", the method returns the ids gathered
                // so far, which may be none. If the reply is neither an array nor an object, this
                // parse throws out of the method.
                JObject j = JObject.Parse(result);
                if (j.SelectToken("error") != null)
                    throw new Exception(j.SelectToken("error").ToString());
            }
            // Duplicate ids from the server are kept as they are.
            return lists;
        }

        /// <summary>
        /// Get all of the list folders for a given account.
        /// </summary>
        /// <param name="FolderType">Retrieving all folders or only those for a specific foldered content type.</param>
        /// <returns>A <see cref="TelriNia.PowerMailChimp.Types.MCList{T}">MCList&lt;<see cref="TelriNia.PowerMailChimp.FolderListResult">FolderListResult</see>&gt;</see> object containing Folder.</returns>
        /// <remarks>Static: False</remarks>
        public MCList<FolderListResult> FoldersList(Folder.Type FolderType)
        {
            // The enum name is lowercased to build the folder_type value, so enum member names
            // must match the service's type names apart from case.
            Dictionary<string, string> pars = new Dictionary<string, string> { { "folder_type", FolderType.ToString().ToLower() } };
            // Folders use SendGetRequest, unlike the other calls here, which use
            // SendMethodRequest.
            string result = SendGetRequest("folders", pars);

            // This starts as an empty array so that a non-array reply with no "error" gives an
            // empty result instead of a null reference.
            JArray json = new JArray();
            try
            {
                json = JArray.Parse(result);
            }
            catch
            {
                JObject j = JObject.Parse(result);
                if (j.SelectToken("error") != null)
                    throw new Exception(j.SelectToken("error").ToString());
            }
            MCList<FolderListResult> folderListResult = new MCList<FolderListResult>();
            foreach (JToken j in json)
            {
                FolderListResult item = new FolderListResult();
                // Missing numeric fields default to 0, but a present non-numeric folder_id or
                // folder_count throws.
                item.FolderId = j.SelectToken("folder_id") == null ? 0 : Convert.ToInt32(j.SelectToken("folder_id").ToString());
                item.FolderName = j.SelectToken("name") != null ? j.SelectToken("name").ToString() : string.Empty;
                // date_created is kept as the raw string the server sent, with no date parsing.
                item.DateCreated = j.SelectToken("date_created") != null ? j.SelectToken("date_created").ToString() : string.Empty;
                item.FolderType = j.SelectToken("folder_type") != null ? j.SelectToken("folder_type").ToString() : string.Empty;
                item.FolderItemCount = j.SelectToken("folder_count") != null ? Convert.ToInt32(j.SelectToken("folder_count").ToString()) : 0;
                folderListResult.Add(item);
            }
            return folderListResult;
        }
        #endregion
    }
}
