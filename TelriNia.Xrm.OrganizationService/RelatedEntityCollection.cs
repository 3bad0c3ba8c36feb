namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Holds a collection of relationship and collection of <see cref="Entity"/> pairs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfRelationshipEntityCollectionX_PsK4FkN", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="RelatedEntityCollection")]
    
    public class RelatedEntityCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<Relationship, EntityCollection>> {
        
        public RelatedEntityCollection() {
        }
        
    }
}
