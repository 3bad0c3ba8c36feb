using System;
using System.Collections.Generic;
using System.Net;

namespace TelriNia.PowerMailChimp.SL
{
    /// <summary>
    /// The layer between the public calls and the URL builders of PowerMailChimp.WebRequests.cs: every call
    /// posts through one send step, and its reply comes back through chkAPICallCompleted, which
    /// hands it to the parser the call pairs with and raises the call's event.
    /// </summary>
    public partial class PowerMailChimp
    {
        /// <summary>
        /// Per-instance setup run by both constructors: the table the error formatters look a
        /// service error up in. An error with no entry is shown as the service wrote it.
        /// </summary>
        private void Initialize()
        {
            ErrorMessage = new Dictionary<string, string>();
        }

        #region send step

        /// <summary>
        /// Posts a call: the method name goes in the request path and the parameters in the query
        /// string (doPostJSONMethod). The reply arrives later through chkAPICallCompleted, so the
        /// string returned is always empty.
        /// </summary>
        private string CallAPI(string method, Dictionary<string, string> parameters)
        {
            return doPostJSONMethod(method, parameters);
        }

        /// <summary>
        /// Starts a request that carries everything in its URL. Silverlight has no blocking
        /// request, so the reply is read in chkGetPostStreamResult, which hands it to
        /// chkAPICallCompleted, and "" is returned at once.
        /// </summary>
        private string ExecuteWebRequest(HttpWebRequest oRequest)
        {
            // The method name is taken now, so the reply goes to this call's parser and event
            // even if another call on this instance starts before it arrives.
            string method = MethodName;
            oRequest.BeginGetResponse(r => chkGetPostStreamResult(r, method), oRequest);
            return "";
        }

        #endregion

        #region completion

        /// <summary>
        /// Completion of every call, on the request's thread: by the call's method name (taken when
        /// it was sent) the reply goes to its parser and the parsed result to the call's event. A
        /// transport failure, or a reply the parser cannot read, reaches the event as the result's
        /// error (or as the parser's empty result where the result has no place for one).
        /// </summary>
        private void chkAPICallCompleted(string strResult, string method)
        {
            switch (method)
            {
                case "lists":
                    Raise(strResult, ParseListsJSON, e => new MCList { Error = e }, r => evtLists?.Invoke(r)); break;
                case "list":
                    Raise(strResult, ParseSubscribeCSV, e => new List<MCUserInformation>(), r => evtList?.Invoke(r)); break;
                case "listMemberInfo":
                    Raise(strResult, svcMemberInfo, e => new Types.List.MemberInfo(new Types.List.MCNull<int>(), new Types.List.MCNull<int>(), null, null, e),
                        r => evtListMemberInfo?.Invoke(r)); break;
                case "listBatchSubscribe":
                    Raise(strResult, svcBatchSubscribe, e => new BatchSubscribe(0, 1, 0, new List<BatchError> { new BatchError { Message = e } }),
                        r => evtListBatchSubscribe?.Invoke(r)); break;
                case "listMergeVars":
                    Raise(strResult, svcListMergeVars, e => new List<ListMergeVarsResults>(), r => evtListMergeVars?.Invoke(r)); break;
                case "listMergeVarAdd":
                    Raise(strResult, svcListMergeVarAdd, e => false, r => evtMergeVarAdded?.Invoke(r));
                    Raise(strResult, parseError, e => new Dictionary<bool, string> { { false, e } }, r => evtMergeVarAdded_V2?.Invoke(r)); break;
                case "listMergeVarDel":
                    Raise(strResult, svcListMergeVarDel, e => new Dictionary<bool, string> { { false, e } }, r => evtListMergeVarDel?.Invoke(r)); break;
                case "listMergeVarUpdate":
                    Raise(strResult, ResultsSuccessTrueOrError, e => new Dictionary<bool, string> { { false, e } }, r => evtListMergeVarUpdate?.Invoke(r)); break;
                case "listInterestGroupings":
                    Raise(strResult, ConvertToListOf_ListInterestGroupings, e => new List<InterestGrouping>(), r => evtListInterestGroupings?.Invoke(r)); break;
                case "listInterestGroupingAdd":
                    Raise(strResult, ConvertToInt, e => 0, r => evtListInterestGroupingAdd?.Invoke(r)); break;
                case "listInterestGroupAdd":
                    Raise(strResult, ConvertToBoolean, e => false, r => evtListInterestGroupAdd?.Invoke(r)); break;
                case "listInterestGroupDel":
                    Raise(strResult, ConvertToBooleanOrException, e => false, r => evtListInterestGroupDel?.Invoke(r)); break;
                case "listStaticSegmentAdd":
                    Raise(strResult, ConvertToIntOrException, e => 0, r => evtListStaticSegmentAdd?.Invoke(r)); break;
                case "listStaticSegmentMembersAdd":
                    Raise(strResult, Convert_to_ListOfListStaticSegmentAddMembersResults, e => new List<ListStaticSegmentAddMembersResults>(),
                        r => evtListStaticSegmentMembersAdd?.Invoke(r)); break;
                case "templatesList":
                    Raise(strResult, ParseTemplateListResult, e => new TemplateListResult { UserTemplates = new List<TemplateListInfo>() },
                        r => evtTemplatesList?.Invoke(r)); break;
                case "templateListResult":
                    Raise(strResult, ParseTemplateListResultInfo, e => new List<ListTemplatesResults> { new ListTemplatesResults { Error = e } },
                        r => evtListTemplates?.Invoke(r)); break;
                case "templateInfo":
                    Raise(strResult, ParseTemplateInfo, e => new TemplateInfo { Error = e }, r => evtListTemplateInfo?.Invoke(r)); break;
                case "templateGenerateContent":
                    Raise(strResult, ParseTemplateGenerateContent, e => string.Empty, r => evtGenerateText?.Invoke(r)); break;
                case MethodNames.foldersList:
                    Raise(strResult, parseFolderList, e => new Types.List.MCList<FolderListResult>(), r => evtFolderList?.Invoke(r)); break;
                case "campaignsSearch":
                    Raise(strResult, ParseCampaignList, e => new CampaignList { Error = e }, r => evtListCampaigns?.Invoke(r)); break;
                case "campaignInfo":
                    Raise(strResult, ParseCampaignInfo, e => new Types.Campaign.Campaigns(0, null, e), r => evtCampaignInfo?.Invoke(r)); break;
                case "campaignSendTest":
                    Raise(strResult, ParseCampaignResult, e => new CampaignResult { Success = false, Message = e }, r => evtListCampaignSendTest?.Invoke(r)); break;
                case "campaignSendNow":
                    Raise(strResult, ParseCampaignNow, e => new CampaignResult { Success = false, Message = e }, r => evtListCampaignSendNow?.Invoke(r)); break;
                case "campaignSchedule":
                    Raise(strResult, ParseCampaignSchedule, e => new CampaignResult { Success = false, Message = e }, r => evtListCampaignSchedule?.Invoke(r)); break;
                case "campaignUnschedule":
                    Raise(strResult, ParseCampaignUnSchedule, e => new CampaignResult { Success = false, Message = e }, r => evtListCampaignUnSchedule?.Invoke(r)); break;
                case "campaignStats":
                    Raise(strResult, ParseCampaignStats, e => new Types.Campaign.Stats.PCStats(0, 0, 0, 0, 0, 0, 0, 0, new Types.Campaign.MCDateTime(),
                        0, 0, 0, 0, new Types.Campaign.MCDateTime(), 0, null, null, e), r => evtCampaignStats?.Invoke(r)); break;
                case "campaignMembers":
                    Raise(strResult, ParseCampaignMembers, e => new Types.Campaign.Stats.Members(0, null, e), r => evtCampaignMembers?.Invoke(r)); break;
                case MCConst.MCCampaignUnsubscribes:
                    Raise(strResult, ParseUnsubscribes, e => new Types.Campaign.Stats.Unsubscribes(0, new Types.Campaign.MCList<Types.Campaign.Stats.UnsubscribesDataItem>()),
                        r => evtCampaignUnsubscribes?.Invoke(r)); break;
                case MCConst.MCCampaignBounceMessages:
                    Raise(strResult, ParseBounceMessages, e => new Types.Campaign.Stats.BounceMessages(0, new Types.Campaign.MCList<Types.Campaign.Stats.BounceMessage>()),
                        r => evtCampaignBounceMessages?.Invoke(r)); break;
                case MCConst.MCCampaignOpenedAIM:
                    Raise(strResult, ParseOpenedAIM, e => new Types.Campaign.ReportData.OpenedAIM(0, new Types.Campaign.MCList<Types.Campaign.ReportData.OpensData>()),
                        r => evtCampaignOpenedAIM?.Invoke(r)); break;
                case MethodNames.reportNotOpened:
                    Raise(strResult, parseNotOpenedAIM, e => new Types.Campaign.ReportData.NotOpenedAIM(0, new Types.Campaign.MCList<string>()),
                        r => evtCampaignNotOpenedAIM?.Invoke(r)); break;
                case MethodNames.reportClickDetailAIM:
                    Raise(strResult, parseClickDetailAIM, e => new Types.Campaign.ReportData.ClickDetailAIM(0, new Types.Campaign.MCList<Types.Campaign.ReportData.ClickDetail>()),
                        r => evtCampaignClickDetailAIM?.Invoke(r)); break;
            }
        }

        /// <summary>
        /// Parses one reply and raises one event. The parser is skipped for a transport failure
        /// (the text chkGetPostStreamResult makes of it), and a parser that throws gives the
        /// failed result with the exception's message, the service's error for the parsers that
        /// throw on one.
        /// </summary>
        private void Raise<T>(string strResult, Func<string, T> parse, Func<string, T> failed, Action<T> raise)
        {
            T result;
            if (strResult.StartsWith("chkGetPostStreamResult:Exception"))
                result = failed(GetErrorMessage(strResult));
            else
            {
                try
                {
                    result = parse(strResult);
                }
                catch (Exception ex)
                {
                    result = failed(GetErrorMessage(ex.Message));
                }
            }
            raise(result);
        }

        #endregion

        #region error formatters

        /// <summary>
        /// Turns the text of a reply's error into the message shown to the user.
        /// </summary>
        private string GetErrorMessage(string error)
        {
            return ErrorMessage.ContainsKey(error) ? ErrorMessage[error] : error;
        }

        #endregion
    }
}
