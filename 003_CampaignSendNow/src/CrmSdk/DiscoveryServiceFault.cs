namespace CampaignSendNow.CrmSdk {
    #region Classes
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="DiscoveryServiceFault")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DiscoveryServiceFault : BaseServiceFault {
        
        private DiscoveryServiceFault InnerFaultField;
        
        public DiscoveryServiceFault() {
        }
        #region Properties
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiscoveryServiceFault InnerFault {
            get {
                return InnerFaultField;
            }
            set {
                if ((object.ReferenceEquals(InnerFaultField, value) != true)) {
                    InnerFaultField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1981));
                }
            }
        }
        #endregion
    }
    #endregion
}
