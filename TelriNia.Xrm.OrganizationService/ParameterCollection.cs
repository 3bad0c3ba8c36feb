namespace TelriNia.Xrm.OrganizationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringanyType", Name="ParameterCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class ParameterCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<string, object>> {
        public ParameterCollection() {
        }
    }
}
