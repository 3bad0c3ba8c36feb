namespace CampaignSendNow.CrmSdk {
    #region Classes
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrganizationServiceFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiscoveryServiceFault))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="BaseServiceFault")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BaseServiceFault : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ErrorCodeField;
        
        private ErrorDetailCollection ErrorDetailsField;
        
        private string MessageField;
        
        private System.DateTime TimestampField;
        
        public BaseServiceFault() {
        }
        #region Properties
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return ErrorCodeField;
            }
            set {
                if ((ErrorCodeField.Equals(value) != true)) {
                    ErrorCodeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1903));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorDetailCollection ErrorDetails {
            get {
                return ErrorDetailsField;
            }
            set {
                if ((object.ReferenceEquals(ErrorDetailsField, value) != true)) {
                    ErrorDetailsField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1922));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return MessageField;
            }
            set {
                if ((object.ReferenceEquals(MessageField, value) != true)) {
                    MessageField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1947));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return TimestampField;
            }
            set {
                if ((TimestampField.Equals(value) != true)) {
                    TimestampField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1962));
                }
            }
        }
        #endregion
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion
}
