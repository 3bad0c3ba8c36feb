/*
 * Requests MailChimp campaign reports and folder lists, and parses their JSON replies into typed
 * results. The reports cover recipients who did not open a campaign and the click detail for one
 * URL. Each public request method builds a string-to-string parameter dictionary, stores the API
 * method name in the shared MethodName member, then passes the same name and dictionary to
 * CallAPI. The private parse methods take a raw response string, throw an Exception carrying the
 * "error" token when the reply has one, and otherwise map the data into MCList results. The
 * delegates at the end give callback signatures for each kind of result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static TelriNia.PowerMailChimp.SL.Types.Campaign;
using static TelriNia.PowerMailChimp.SL.Types.List;
using TelriNia.PowerMailChimp;

namespace TelriNia.PowerMailChimp.SL
{
	public partial class PowerMailChimp
    {
        /// <summary>
        /// Retrieve all of the emails for a given campaign that 
        /// didn't open it.
        /// </summary>
        /// <param name="CId">The Campaign Id to pull email results for.</param>
        /// <param name="Start">The zero-based offset this query should start at.</param>
        /// <param name="Limit">The number of records this query should return at most.  Valid range is up to 15,000</param>
        public void CampaignNotOpenedAIM(string CId, int? Start, int? Limit)
        {
            // Keys come from Parameter and every value is a string; CId is required and must not
            // be null because Trim is called on it.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            //required
            parameters.Add(Parameter.cid, CId.Trim());
            //optional
            parameters.Add(Parameter.start, (!Start.HasValue || Start.Value <= 0 ? "0" : Start.Value.ToString()));
            // Start below 1 or missing becomes "0". Limit is clamped: missing gives "100", 1 to
            // 14999 passes through, and zero, negatives or anything from 15000 up give "15000";
            // for example Limit 0 sends "15000", 20000 sends "15000" and 500 sends "500".
            parameters.Add(Parameter.limit, (!Limit.HasValue ? "100" : (Limit.Value > 0 && Limit.Value < 15000 ? Limit.Value.ToString() : "15000")));

            // MethodName is set before CallAPI, so it already names this request while the call
            // runs.
            MethodName = MethodNames.reportNotOpened;
            CallAPI(MethodNames.reportNotOpened, parameters);
        }

        public void CampaignNotOpenedAIM(string CId)
        {
            // Passing nulls selects the defaults above: offset 0 and at most 100 records.
            CampaignNotOpenedAIM(CId, null, null);
        }

        private TelriNia.PowerMailChimp.SL.Types.Campaign.ReportData.NotOpenedAIM parseNotOpenedAIM(string responseValue)
        {
            //parse the json
            JObject jsonResponse = JObject.Parse(responseValue);
            //check for error
            if (jsonResponse.SelectToken("error") != null)
			{
                // A top-level "error" key means the call failed; its text becomes the exception
                // message and no result is built.
                throw new Exception(jsonResponse.SelectToken("error").ToString()); 
			}
            // "data" is taken as an array; re-parsing its text gives a separate JArray to iterate.
            JArray recipients = JArray.Parse(jsonResponse.SelectToken("data").ToString());
            Types.Campaign.MCList<string> RecipientList = new Types.Campaign.MCList<string>();

            foreach (JToken jtoken in recipients)
            {
                // Each entry is stored as its token text, so a JSON string yields its plain value
                // without quotes.
                RecipientList.Add(jtoken.ToString());
            }

            // The count is read from "total", not from RecipientList.Count, so the two values are
            // taken independently.
            return new ReportData.NotOpenedAIM((int)jsonResponse.SelectToken("total"), RecipientList);
        }


        /// <summary>
        /// Retrieve the Full URL history and individual clicks for a given campaign and URL.  Note that, as of 12/23/2010 the details are only stored for 30 days.
        /// </summary>
        /// <param name="CId">The Campaign Id of the campaign to pull the stats for</param>
        /// <param name="URL">The web-id of the URL to view the click history for. This MUST be an exact match.</param>
        /// <param name="Start">The zero-based offset this query should start at.</param>
        /// <param name="Limit">The number of records this query should return at most.  Valid range 1 to 15,000</param>
        public void CampaignClickDetailAIM(string CId, string URL, int? Start, int? Limit)
		{
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            //required
            parameters.Add(Parameter.cid, CId.Trim());
            // URL must not be null; it is trimmed and otherwise sent unchanged.
            parameters.Add(Parameter.url, URL.Trim());
            //optional
            parameters.Add(Parameter.start, (!Start.HasValue || Start.Value <= 0 ? "0" : Start.Value.ToString()));
            // The same clamping as the not-opened request applies: a missing Limit sends "100" and
            // out-of-range values send "15000".
            parameters.Add(Parameter.limit, (!Limit.HasValue ? "100" : (Limit.Value > 0 && Limit.Value < 15000 ? Limit.Value.ToString() : "15000")));

            MethodName = MethodNames.reportClickDetailAIM;
            CallAPI(MethodNames.reportClickDetailAIM, parameters);
		}

        public void CampaignClickDetailAIM(string CId, string URL)
        {
            // Defaults to offset 0 and a limit of 100.
            CampaignClickDetailAIM(CId, URL, null, null);
        }

        private TelriNia.PowerMailChimp.SL.Types.Campaign.ReportData.ClickDetailAIM parseClickDetailAIM(string responseValue)
        {
            //parse the json
            JObject jsonResponse = JObject.Parse(responseValue);
            //check for error
            if (jsonResponse.SelectToken("error") != null)
            {
                throw new Exception(jsonResponse.SelectToken("error").ToString());
            }
            JArray recipients = JArray.Parse(jsonResponse.SelectToken("data").ToString());
            Types.Campaign.MCList<ReportData.ClickDetail> RecipientList = new Types.Campaign.MCList<ReportData.ClickDetail>(); 

            foreach (JToken jtoken in recipients)
            {
                // Every entry must carry "member" and "clicks"; clicks is converted through its
                // text, so a value of 3 becomes "3" and then the int 3.
                RecipientList.Add(new ReportData.ClickDetail(jtoken.SelectToken("member").ToString(), Convert.ToInt32(jtoken.SelectToken("clicks").ToString())));
            }

            return new ReportData.ClickDetailAIM((int)jsonResponse.SelectToken("total"), RecipientList);
        }

        public void FoldersList(Folder.Type FolderType)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The enum name is lowercased to form the type value, so Folder.Type.AutoResponder is
            // sent as "autoresponder".
            parameters.Add(Parameter.type, FolderType.ToString().ToLower());
       
            MethodName = MethodNames.foldersList;
            CallAPI(MethodNames.foldersList, parameters);
        }

        private Types.List.MCList<FolderListResult> parseFolderList(string responseValue)
        {
            // Starts as an empty array, so a non-array reply without an "error" key falls through
            // and yields an empty result list.
            JArray jsonResponse = new JArray();

            try
            {
                    jsonResponse = JArray.Parse(responseValue);
           
            }
            catch
            {   
                // When the reply is not an array it is read as an object; text that is not valid
                // JSON at all makes this parse throw instead.
                JObject jError=JObject.Parse(responseValue);
                if (jError.SelectToken("error") != null)
                {
                    throw new Exception(jError.SelectToken("error").ToString());
                }
            }

            Types.List.MCList<FolderListResult> resultsArray = new Types.List.MCList<FolderListResult>();

            foreach (JToken jtoken in jsonResponse)
            {
                var mc = new FolderListResult();
                // Missing fields default to 0 for numbers and an empty string for text; numeric
                // fields that are present are converted from their text.
                mc.FolderId = jtoken.SelectToken("folder_id") != null ? Convert.ToInt32(jtoken.SelectToken("folder_id").ToString()) : 0;
                mc.FolderName = jtoken.SelectToken("name") != null ? jtoken.SelectToken("name").ToString() : string.Empty;
                mc.DateCreated = jtoken.SelectToken("date_created") != null ? jtoken.SelectToken("date_created").ToString() : string.Empty;
                mc.FolderType = jtoken.SelectToken("type") != null ? jtoken.SelectToken("type").ToString() : string.Empty;
                mc.FolderItemCount = jtoken.SelectToken("item_count") != null ? Convert.ToInt32(jtoken.SelectToken("item_count").ToString()) : 0;
                resultsArray.Add(mc);
            }
        
            return resultsArray;
        }

        /// <summary>
        /// Callback signatures, each taking one typed result such as a report, folder list or
        /// campaign result, or a plain bool, int or string for simple outcomes.
        /// </summary>
        public delegate void dlgCampaignBounceMessages(Types.Campaign.Stats.BounceMessages bounceMessagesStats);
        public delegate void dlgCampaignClickDetailAIM(ReportData.ClickDetailAIM reportClickDetail);
        public delegate void dlgCampaignInfo(Campaigns campaign);
        public delegate void dlgCampaignMembers(Types.Campaign.Stats.Members members);
        public delegate void dlgCampaignNotOpenedAIM(ReportData.NotOpenedAIM reportNotOpened);
        public delegate void dlgCampaignOpenedAIM(ReportData.OpenedAIM reportDataOpened);
        public delegate void dlgCampaignStats(Types.Campaign.Stats.PCStats campaignStats);
        public delegate void dlgCampaignUnsubscribes(Types.Campaign.Stats.Unsubscribes unsubscribesStats);
        public delegate void dlgFolderList(Types.List.MCList<FolderListResult> FolderList);
        public delegate void dlgGenerateText(string convertedText);
        public delegate void dlgList(List<MCUserInformation> UserInfoList);
        public delegate void dlgListBatchSubscribe(BatchSubscribe Subscribe);
        public delegate void dlgListCampaignSchedule(CampaignResult campResult);
        public delegate void dlgListCampaignSendNow(CampaignResult campResult);
        public delegate void dlgListCampaignSendTest(CampaignResult campResult);
        public delegate void dlgListCampaignUnSchedule(CampaignResult campResult);
        public delegate void dlgListCampaigns(CampaignList campaignList);
        public delegate void dlgListInterestGroupAdd(bool Succeeds);
        public delegate void dlgListInterestGroupDel(bool Succeeds);
        public delegate void dlgListInterestGroupingAdd(int Succeeds);
        public delegate void dlgListInterestGroupings(List<InterestGrouping> GroupingList);
        public delegate void dlgListMemberInfo(MemberInfo memberInfo);
        public delegate void dlgListMergeVarDel(Dictionary<bool, string> isDeleted);
        public delegate void dlgListMergeVarUpdate(Dictionary<bool, string> isUpdated);
        public delegate void dlgListMergeVars(List<ListMergeVarsResults> MergeTagsList);
        public delegate void dlgListStaticSegmentAdd(int SegmentID);
        public delegate void dlgListStaticSegmentMembersAdd(List<ListStaticSegmentAddMembersResults> OperationResults);
        public delegate void dlgListTemplateInfo(TemplateInfo templateinfo);
        public delegate void dlgListTemplates(List<ListTemplatesResults> TemplatesList);
        public delegate void dlgLists(MCList List);
        public delegate void dlgMergeVarAdded(bool Succeeds);
        public delegate void dlgMergeVarAdded_V2(Dictionary<bool, string> isAdded);
        public delegate void dlgTemplatesList(TemplateListResult TemplateListResults);
		
	}
	
}
