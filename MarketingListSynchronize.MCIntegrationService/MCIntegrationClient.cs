namespace MarketingListSynchronize.MCIntegrationService {
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Collections.ObjectModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MCIntegrationClient : System.ServiceModel.ClientBase<IMCIntegration>, IMCIntegration {
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginSynchronizeMarketingListDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndSynchronizeMarketingListDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeMarketingListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginSynchronizeAndSendCampaignDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndSynchronizeAndSendCampaignDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeAndSendCampaignCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginSynchronizeAndScheduleCampaignDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndSynchronizeAndScheduleCampaignDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeAndScheduleCampaignCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginSaveMergeVarsInListDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndSaveMergeVarsInListDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMergeVarsInListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginCheckCRMConnectionDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndCheckCRMConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckCRMConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        private System.EventHandler<SynchronizeMarketingListCompletedEventArgs> synchronizeMarketingListCompleted;
        
        private System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> synchronizeAndSendCampaignCompleted;
        
        private System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> synchronizeAndScheduleCampaignCompleted;
        
        private System.EventHandler<SaveMergeVarsInListCompletedEventArgs> saveMergeVarsInListCompleted;
        
        private System.EventHandler<CheckCRMConnectionCompletedEventArgs> checkCRMConnectionCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompleted;
        
        public MCIntegrationClient() {
        }
        
        public MCIntegrationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MCIntegrationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MCIntegrationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MCIntegrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<SynchronizeMarketingListCompletedEventArgs> SynchronizeMarketingListCompleted {
            add {
                System.EventHandler<SynchronizeMarketingListCompletedEventArgs> inValue = this.synchronizeMarketingListCompleted;
                System.EventHandler<SynchronizeMarketingListCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeMarketingListCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeMarketingListCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeMarketingListCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<SynchronizeMarketingListCompletedEventArgs> inValue = this.synchronizeMarketingListCompleted;
                System.EventHandler<SynchronizeMarketingListCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeMarketingListCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeMarketingListCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeMarketingListCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> SynchronizeAndSendCampaignCompleted {
            add {
                System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> inValue = this.synchronizeAndSendCampaignCompleted;
                System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeAndSendCampaignCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> inValue = this.synchronizeAndSendCampaignCompleted;
                System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeAndSendCampaignCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeAndSendCampaignCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> SynchronizeAndScheduleCampaignCompleted {
            add {
                System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> inValue = this.synchronizeAndScheduleCampaignCompleted;
                System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeAndScheduleCampaignCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> inValue = this.synchronizeAndScheduleCampaignCompleted;
                System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs> newValue = ((System.EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.synchronizeAndScheduleCampaignCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<SaveMergeVarsInListCompletedEventArgs> SaveMergeVarsInListCompleted {
            add {
                System.EventHandler<SaveMergeVarsInListCompletedEventArgs> inValue = this.saveMergeVarsInListCompleted;
                System.EventHandler<SaveMergeVarsInListCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SaveMergeVarsInListCompletedEventArgs> newValue = ((System.EventHandler<SaveMergeVarsInListCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.saveMergeVarsInListCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<SaveMergeVarsInListCompletedEventArgs> inValue = this.saveMergeVarsInListCompleted;
                System.EventHandler<SaveMergeVarsInListCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<SaveMergeVarsInListCompletedEventArgs> newValue = ((System.EventHandler<SaveMergeVarsInListCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.saveMergeVarsInListCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<CheckCRMConnectionCompletedEventArgs> CheckCRMConnectionCompleted {
            add {
                System.EventHandler<CheckCRMConnectionCompletedEventArgs> inValue = this.checkCRMConnectionCompleted;
                System.EventHandler<CheckCRMConnectionCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<CheckCRMConnectionCompletedEventArgs> newValue = ((System.EventHandler<CheckCRMConnectionCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.checkCRMConnectionCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<CheckCRMConnectionCompletedEventArgs> inValue = this.checkCRMConnectionCompleted;
                System.EventHandler<CheckCRMConnectionCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<CheckCRMConnectionCompletedEventArgs> newValue = ((System.EventHandler<CheckCRMConnectionCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.checkCRMConnectionCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.openCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.openCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.openCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.openCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.closeCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.closeCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.closeCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wouldBeValue;
                do {
                    wouldBeValue = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(wouldBeValue, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.closeCompleted, newValue, wouldBeValue);
                }
                while ((inValue != wouldBeValue));
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginSynchronizeMarketingList(System.Guid marketingListID, string t, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeMarketingList(marketingListID, t, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndSynchronizeMarketingList(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
            return base.Channel.EndSynchronizeMarketingList(out mcIntegrationFault, result);
        }
        
        private System.IAsyncResult OnBeginSynchronizeMarketingList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marketingListID = ((System.Guid)(inValues[0]));
            string t = ((string)(inValues[1]));
            return ((IMCIntegration)(this)).BeginSynchronizeMarketingList(marketingListID, t, callback, asyncState);
        }
        
        private object[] OnEndSynchronizeMarketingList(System.IAsyncResult result) {
            MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault = base.GetDefaultValueForInitialization<MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract>();
            bool retVal = ((IMCIntegration)(this)).EndSynchronizeMarketingList(out mcIntegrationFault, result);
            return new object[] {
                    mcIntegrationFault,
                    retVal};
        }
        
        private void OnSynchronizeMarketingListCompleted(object state) {
            if ((this.synchronizeMarketingListCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.synchronizeMarketingListCompleted(this, new SynchronizeMarketingListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeMarketingListAsync(System.Guid marketingListID, string t) {
            this.SynchronizeMarketingListAsync(marketingListID, t, null);
        }
        
        public void SynchronizeMarketingListAsync(System.Guid marketingListID, string t, object userState) {
            if ((this.onBeginSynchronizeMarketingListDelegate == null)) {
                this.onBeginSynchronizeMarketingListDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginSynchronizeMarketingList);
            }
            if ((this.onEndSynchronizeMarketingListDelegate == null)) {
                this.onEndSynchronizeMarketingListDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndSynchronizeMarketingList);
            }
            if ((this.onSynchronizeMarketingListCompletedDelegate == null)) {
                this.onSynchronizeMarketingListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeMarketingListCompleted);
            }
            base.InvokeAsync(this.onBeginSynchronizeMarketingListDelegate, new object[] {
                        marketingListID,
                        t}, this.onEndSynchronizeMarketingListDelegate, this.onSynchronizeMarketingListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginSynchronizeAndSendCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, string t, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeAndSendCampaign(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, t, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndSynchronizeAndSendCampaign(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
            return base.Channel.EndSynchronizeAndSendCampaign(out mcIntegrationFault, result);
        }
        
        private System.IAsyncResult OnBeginSynchronizeAndSendCampaign(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string mailchimpID = ((string)(inValues[0]));
            System.Guid mailchimpCampignID = ((System.Guid)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId = ((System.Collections.ObjectModel.ObservableCollection<System.Guid>)(inValues[2]));
            bool scheduled = ((bool)(inValues[3]));
            string t = ((string)(inValues[4]));
            return ((IMCIntegration)(this)).BeginSynchronizeAndSendCampaign(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, t, callback, asyncState);
        }
        
        private object[] OnEndSynchronizeAndSendCampaign(System.IAsyncResult result) {
            MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault = base.GetDefaultValueForInitialization<MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract>();
            bool retVal = ((IMCIntegration)(this)).EndSynchronizeAndSendCampaign(out mcIntegrationFault, result);
            return new object[] {
                    mcIntegrationFault,
                    retVal};
        }
        
        private void OnSynchronizeAndSendCampaignCompleted(object state) {
            if ((this.synchronizeAndSendCampaignCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.synchronizeAndSendCampaignCompleted(this, new SynchronizeAndSendCampaignCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeAndSendCampaignAsync(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, string t) {
            this.SynchronizeAndSendCampaignAsync(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, t, null);
        }
        
        public void SynchronizeAndSendCampaignAsync(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, string t, object userState) {
            if ((this.onBeginSynchronizeAndSendCampaignDelegate == null)) {
                this.onBeginSynchronizeAndSendCampaignDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginSynchronizeAndSendCampaign);
            }
            if ((this.onEndSynchronizeAndSendCampaignDelegate == null)) {
                this.onEndSynchronizeAndSendCampaignDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndSynchronizeAndSendCampaign);
            }
            if ((this.onSynchronizeAndSendCampaignCompletedDelegate == null)) {
                this.onSynchronizeAndSendCampaignCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeAndSendCampaignCompleted);
            }
            base.InvokeAsync(this.onBeginSynchronizeAndSendCampaignDelegate, new object[] {
                        mailchimpID,
                        mailchimpCampignID,
                        lstmktListId,
                        scheduled,
                        t}, this.onEndSynchronizeAndSendCampaignDelegate, this.onSynchronizeAndSendCampaignCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginSynchronizeAndScheduleCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, System.DateTime dtSchedule, System.DateTime dtScheduleforCRM, System.Nullable<System.DateTime> dtBSchedule, string t, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeAndScheduleCampaign(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, dtSchedule, dtScheduleforCRM, dtBSchedule, t, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndSynchronizeAndScheduleCampaign(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
            return base.Channel.EndSynchronizeAndScheduleCampaign(out mcIntegrationFault, result);
        }
        
        private System.IAsyncResult OnBeginSynchronizeAndScheduleCampaign(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string mailchimpID = ((string)(inValues[0]));
            System.Guid mailchimpCampignID = ((System.Guid)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId = ((System.Collections.ObjectModel.ObservableCollection<System.Guid>)(inValues[2]));
            bool scheduled = ((bool)(inValues[3]));
            System.DateTime dtSchedule = ((System.DateTime)(inValues[4]));
            System.DateTime dtScheduleforCRM = ((System.DateTime)(inValues[5]));
            System.Nullable<System.DateTime> dtBSchedule = ((System.Nullable<System.DateTime>)(inValues[6]));
            string t = ((string)(inValues[7]));
            return ((IMCIntegration)(this)).BeginSynchronizeAndScheduleCampaign(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, dtSchedule, dtScheduleforCRM, dtBSchedule, t, callback, asyncState);
        }
        
        private object[] OnEndSynchronizeAndScheduleCampaign(System.IAsyncResult result) {
            MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault = base.GetDefaultValueForInitialization<MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract>();
            bool retVal = ((IMCIntegration)(this)).EndSynchronizeAndScheduleCampaign(out mcIntegrationFault, result);
            return new object[] {
                    mcIntegrationFault,
                    retVal};
        }
        
        private void OnSynchronizeAndScheduleCampaignCompleted(object state) {
            if ((this.synchronizeAndScheduleCampaignCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.synchronizeAndScheduleCampaignCompleted(this, new SynchronizeAndScheduleCampaignCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeAndScheduleCampaignAsync(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, System.DateTime dtSchedule, System.DateTime dtScheduleforCRM, System.Nullable<System.DateTime> dtBSchedule, string t) {
            this.SynchronizeAndScheduleCampaignAsync(mailchimpID, mailchimpCampignID, lstmktListId, scheduled, dtSchedule, dtScheduleforCRM, dtBSchedule, t, null);
        }
        
        public void SynchronizeAndScheduleCampaignAsync(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, System.DateTime dtSchedule, System.DateTime dtScheduleforCRM, System.Nullable<System.DateTime> dtBSchedule, string t, object userState) {
            if ((this.onBeginSynchronizeAndScheduleCampaignDelegate == null)) {
                this.onBeginSynchronizeAndScheduleCampaignDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginSynchronizeAndScheduleCampaign);
            }
            if ((this.onEndSynchronizeAndScheduleCampaignDelegate == null)) {
                this.onEndSynchronizeAndScheduleCampaignDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndSynchronizeAndScheduleCampaign);
            }
            if ((this.onSynchronizeAndScheduleCampaignCompletedDelegate == null)) {
                this.onSynchronizeAndScheduleCampaignCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeAndScheduleCampaignCompleted);
            }
            base.InvokeAsync(this.onBeginSynchronizeAndScheduleCampaignDelegate, new object[] {
                        mailchimpID,
                        mailchimpCampignID,
                        lstmktListId,
                        scheduled,
                        dtSchedule,
                        dtScheduleforCRM,
                        dtBSchedule,
                        t}, this.onEndSynchronizeAndScheduleCampaignDelegate, this.onSynchronizeAndScheduleCampaignCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginSaveMergeVarsInList(System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData, System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids, string MailChimpListID, string t, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMergeVarsInList(lstDataGridRowMetaData, lstCRMGuids, MailChimpListID, t, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndSaveMergeVarsInList(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, out string ErrorMsg, System.IAsyncResult result) {
            return base.Channel.EndSaveMergeVarsInList(out mcIntegrationFault, out ErrorMsg, result);
        }
        
        private System.IAsyncResult OnBeginSaveMergeVarsInList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData = ((System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData>)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids = ((System.Collections.ObjectModel.ObservableCollection<CRMGuids>)(inValues[1]));
            string MailChimpListID = ((string)(inValues[2]));
            string t = ((string)(inValues[3]));
            return ((IMCIntegration)(this)).BeginSaveMergeVarsInList(lstDataGridRowMetaData, lstCRMGuids, MailChimpListID, t, callback, asyncState);
        }
        
        private object[] OnEndSaveMergeVarsInList(System.IAsyncResult result) {
            MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault = base.GetDefaultValueForInitialization<MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract>();
            string ErrorMsg = base.GetDefaultValueForInitialization<string>();
            bool retVal = ((IMCIntegration)(this)).EndSaveMergeVarsInList(out mcIntegrationFault, out ErrorMsg, result);
            return new object[] {
                    mcIntegrationFault,
                    ErrorMsg,
                    retVal};
        }
        
        private void OnSaveMergeVarsInListCompleted(object state) {
            if ((this.saveMergeVarsInListCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.saveMergeVarsInListCompleted(this, new SaveMergeVarsInListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMergeVarsInListAsync(System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData, System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids, string MailChimpListID, string t) {
            this.SaveMergeVarsInListAsync(lstDataGridRowMetaData, lstCRMGuids, MailChimpListID, t, null);
        }
        
        public void SaveMergeVarsInListAsync(System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData, System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids, string MailChimpListID, string t, object userState) {
            if ((this.onBeginSaveMergeVarsInListDelegate == null)) {
                this.onBeginSaveMergeVarsInListDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginSaveMergeVarsInList);
            }
            if ((this.onEndSaveMergeVarsInListDelegate == null)) {
                this.onEndSaveMergeVarsInListDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndSaveMergeVarsInList);
            }
            if ((this.onSaveMergeVarsInListCompletedDelegate == null)) {
                this.onSaveMergeVarsInListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMergeVarsInListCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMergeVarsInListDelegate, new object[] {
                        lstDataGridRowMetaData,
                        lstCRMGuids,
                        MailChimpListID,
                        t}, this.onEndSaveMergeVarsInListDelegate, this.onSaveMergeVarsInListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginSynchronizeBlastStatistics(System.Guid CrmBlastID, string License, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeBlastStatistics(CrmBlastID, License, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndSynchronizeBlastStatistics(out string Result1, System.IAsyncResult result) {
            return base.Channel.EndSynchronizeBlastStatistics(out Result1, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMCIntegration.BeginCheckCRMConnection(string License, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckCRMConnection(License, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IMCIntegration.EndCheckCRMConnection(out string ConnectionResult, System.IAsyncResult result) {
            return base.Channel.EndCheckCRMConnection(out ConnectionResult, result);
        }
        
        private System.IAsyncResult OnBeginCheckCRMConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string License = ((string)(inValues[0]));
            return ((IMCIntegration)(this)).BeginCheckCRMConnection(License, callback, asyncState);
        }
        
        private object[] OnEndCheckCRMConnection(System.IAsyncResult result) {
            string ConnectionResult = base.GetDefaultValueForInitialization<string>();
            bool retVal = ((IMCIntegration)(this)).EndCheckCRMConnection(out ConnectionResult, result);
            return new object[] {
                    ConnectionResult,
                    retVal};
        }
        
        private void OnCheckCRMConnectionCompleted(object state) {
            if ((this.checkCRMConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.checkCRMConnectionCompleted(this, new CheckCRMConnectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckCRMConnectionAsync(string License) {
            this.CheckCRMConnectionAsync(License, null);
        }
        
        public void CheckCRMConnectionAsync(string License, object userState) {
            if ((this.onBeginCheckCRMConnectionDelegate == null)) {
                this.onBeginCheckCRMConnectionDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginCheckCRMConnection);
            }
            if ((this.onEndCheckCRMConnectionDelegate == null)) {
                this.onEndCheckCRMConnectionDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndCheckCRMConnection);
            }
            if ((this.onCheckCRMConnectionCompletedDelegate == null)) {
                this.onCheckCRMConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckCRMConnectionCompleted);
            }
            base.InvokeAsync(this.onBeginCheckCRMConnectionDelegate, new object[] {
                        License}, this.onEndCheckCRMConnectionDelegate, this.onCheckCRMConnectionCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.openCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.openCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.closeCompleted != null)) {
                System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMCIntegration>.InvokeAsyncCompletedEventArgs)(state));
                this.closeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IMCIntegration>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IMCIntegration CreateChannel() {
            return new MCIntegrationClient.MCIntegrationChannel(this);
        }

        private class MCIntegrationChannel : System.ServiceModel.ClientBase<IMCIntegration>.ChannelBase<IMCIntegration>, IMCIntegration {
            
            public MCIntegrationChannel(System.ServiceModel.ClientBase<IMCIntegration> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSynchronizeMarketingList(System.Guid marketingListID, string t, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marketingListID;
                _args[1] = t;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeMarketingList", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSynchronizeMarketingList(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
                object[] _args = new object[1];
                bool _result = ((bool)(base.EndInvoke("SynchronizeMarketingList", _args, result)));
                mcIntegrationFault = ((MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginSynchronizeAndSendCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, string t, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = mailchimpID;
                _args[1] = mailchimpCampignID;
                _args[2] = lstmktListId;
                _args[3] = scheduled;
                _args[4] = t;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeAndSendCampaign", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSynchronizeAndSendCampaign(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
                object[] _args = new object[1];
                bool _result = ((bool)(base.EndInvoke("SynchronizeAndSendCampaign", _args, result)));
                mcIntegrationFault = ((MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginSynchronizeAndScheduleCampaign(string mailchimpID, System.Guid mailchimpCampignID, System.Collections.ObjectModel.ObservableCollection<System.Guid> lstmktListId, bool scheduled, System.DateTime dtSchedule, System.DateTime dtScheduleforCRM, System.Nullable<System.DateTime> dtBSchedule, string t, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = mailchimpID;
                _args[1] = mailchimpCampignID;
                _args[2] = lstmktListId;
                _args[3] = scheduled;
                _args[4] = dtSchedule;
                _args[5] = dtScheduleforCRM;
                _args[6] = dtBSchedule;
                _args[7] = t;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeAndScheduleCampaign", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSynchronizeAndScheduleCampaign(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, System.IAsyncResult result) {
                object[] _args = new object[1];
                bool _result = ((bool)(base.EndInvoke("SynchronizeAndScheduleCampaign", _args, result)));
                mcIntegrationFault = ((MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveMergeVarsInList(System.Collections.ObjectModel.ObservableCollection<DataGridRowMetaData> lstDataGridRowMetaData, System.Collections.ObjectModel.ObservableCollection<CRMGuids> lstCRMGuids, string MailChimpListID, string t, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = lstDataGridRowMetaData;
                _args[1] = lstCRMGuids;
                _args[2] = MailChimpListID;
                _args[3] = t;
                System.IAsyncResult _result = base.BeginInvoke("SaveMergeVarsInList", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSaveMergeVarsInList(out MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract mcIntegrationFault, out string ErrorMsg, System.IAsyncResult result) {
                object[] _args = new object[2];
                bool _result = ((bool)(base.EndInvoke("SaveMergeVarsInList", _args, result)));
                mcIntegrationFault = ((MarketingListSynchronize.MCIntegrationService.MCIntegrationFaultContract)(_args[0]));
                ErrorMsg = ((string)(_args[1]));
                return _result;
            }
            
            public System.IAsyncResult BeginSynchronizeBlastStatistics(System.Guid CrmBlastID, string License, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CrmBlastID;
                _args[1] = License;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeBlastStatistics", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSynchronizeBlastStatistics(out string Result1, System.IAsyncResult result) {
                object[] _args = new object[1];
                bool _result = ((bool)(base.EndInvoke("SynchronizeBlastStatistics", _args, result)));
                Result1 = ((string)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginCheckCRMConnection(string License, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = License;
                System.IAsyncResult _result = base.BeginInvoke("CheckCRMConnection", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndCheckCRMConnection(out string ConnectionResult, System.IAsyncResult result) {
                object[] _args = new object[1];
                bool _result = ((bool)(base.EndInvoke("CheckCRMConnection", _args, result)));
                ConnectionResult = ((string)(_args[0]));
                return _result;
            }
        }
    }
}
