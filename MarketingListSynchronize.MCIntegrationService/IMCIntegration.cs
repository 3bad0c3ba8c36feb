namespace MarketingListSynchronize.MCIntegrationService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CRMSyncBlast.IMCIntegration")]
    public interface IMCIntegration {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMCIntegration/SynchronizeMarketingList", AsyncPattern=true, ReplyAction="http://tempuri.org/IMCIntegration/SynchronizeMarketingListResponse")]
        System.IAsyncResult BeginSynchronizeMarketingList(System.Guid marketingListID, string t, System.AsyncCallback callback, object asyncState);
        
        bool EndSynchronizeMarketingList(out MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMCIntegration/SynchronizeAndSendCampaign", AsyncPattern=true, ReplyAction="http://tempuri.org/IMCIntegration/SynchronizeAndSendCampaignResponse")]
        System.IAsyncResult BeginSynchronizeAndSendCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, string t, System.AsyncCallback callback, object asyncState);
        
        bool EndSynchronizeAndSendCampaign(out MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMCIntegration/SynchronizeAndScheduleCampaign", AsyncPattern=true, ReplyAction="http://tempuri.org/IMCIntegration/SynchronizeAndScheduleCampaignResponse")]
        System.IAsyncResult BeginSynchronizeAndScheduleCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, System.DateTime dtSchedule, System.DateTime dtScheduleforCRM, System.Nullable<System.DateTime> dtBSchedule, string t, System.AsyncCallback callback, object asyncState);
        
        bool EndSynchronizeAndScheduleCampaign(out MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMCIntegration/SaveMergeVarsInList", AsyncPattern=true, ReplyAction="http://tempuri.org/IMCIntegration/SaveMergeVarsInListResponse")]
        System.IAsyncResult BeginSaveMergeVarsInList(System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData, System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids, string MailChimpListID, string t, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveMergeVarsInList(out MCIntegrationFaultContract mcIntegrationFault, out string ErrorMsg, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMCIntegration/SynchronizeBlastStatistics", AsyncPattern=true, ReplyAction="http://tempuri.org/IMCIntegration/SynchronizeBlastStatisticsResponse")]
        System.IAsyncResult BeginSynchronizeBlastStatistics(System.Guid CrmBlastID, string License, System.AsyncCallback callback, object asyncState);
        
        bool EndSynchronizeBlastStatistics([System.ServiceModel.MessageParameterAttribute(Name="Result")] out string Result1, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMCIntegration/CheckCRMConnection", ReplyAction="http://tempuri.org/IMCIntegration/CheckCRMConnectionResponse")]
        System.IAsyncResult BeginCheckCRMConnection(string License, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckCRMConnection(out string ConnectionResult, System.IAsyncResult result);
    }
}
