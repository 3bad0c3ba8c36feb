namespace TelriNia.Xrm.OrganizationService {
    #region Classes
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfRelationshipQueryBaseX_PsK4FkN", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="RelationshipQueryCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RelationshipQueryCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<Relationship, QueryBase>> {
        
        public RelationshipQueryCollection() {
        }
    }
    #endregion
}
