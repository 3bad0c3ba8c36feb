namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Holds a collection of attribute name and attribute value pairs.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringanyType", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="AttributeCollection")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    public class AttributeCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<string, object>> {
        
        public AttributeCollection() {
        }
        
    }
}
