namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    [System.Runtime.Serialization.DataContractAttribute(Name="DiscoveryServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DiscoveryServiceFault : BaseServiceFault {
        
        private DiscoveryServiceFault innerFaultField;
        
        public DiscoveryServiceFault() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiscoveryServiceFault InnerFault {
            get {
                return this.innerFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.innerFaultField, value) != true)) {
                    this.innerFaultField = value;
                    this.RaisePropertyChanged("InnerFault");
                }
            }
        }
    }
}
