namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationServiceFault : BaseServiceFault {
        
        private OrganizationServiceFault innerFaultField;
        
        private string traceTextField;
        
        public OrganizationServiceFault() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrganizationServiceFault InnerFault {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TraceText {
            get {
                return this.traceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.traceTextField, value) != true)) {
                    this.traceTextField = value;
                    this.RaisePropertyChanged("TraceText");
                }
            }
        }
    }
}
