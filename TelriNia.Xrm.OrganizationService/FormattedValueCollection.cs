namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Holds a collection of attribute name and attribute formatted value pairs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringstring", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="FormattedValueCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    public class FormattedValueCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<string, string>> {
        
        public FormattedValueCollection() {
        }
        
    }
}
