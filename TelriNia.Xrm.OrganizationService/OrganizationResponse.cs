namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    [System.Runtime.Serialization.KnownType(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(ParameterCollection))]
    [System.Runtime.Serialization.KnownType(typeof(ValidationResult))]
    [System.Runtime.Serialization.KnownType(typeof(AccessRights))]
    [System.Runtime.Serialization.KnownType(typeof(OrganizationResources))]
    [System.Runtime.Serialization.KnownType(typeof(EntityReferenceCollection))]
    [System.Runtime.Serialization.KnownType(typeof(EntityCollection))]
    [System.Runtime.Serialization.KnownType(typeof(AuditDetailCollection))]
    [System.Runtime.Serialization.KnownType(typeof(AuditDetail))]
    [System.Runtime.Serialization.KnownType(typeof(AuditPartitionDetailCollection))]
    [System.Runtime.Serialization.KnownType(typeof(Entity))]
    [System.Runtime.Serialization.KnownType(typeof(Label))]
    [System.Runtime.Serialization.KnownType(typeof(System.DateTime))]
    [System.Runtime.Serialization.KnownType(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(ManagedPropertyMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(System.Guid))]
    [System.Runtime.Serialization.KnownType(typeof(SearchResults))]
    [System.Runtime.Serialization.KnownType(typeof(QueryExpression))]
    [System.Runtime.Serialization.KnownType(typeof(AttributePrivilegeCollection))]
    [System.Runtime.Serialization.KnownType(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationResponse", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string responseNameField;
        
        private ParameterCollection resultsField;
        
        public OrganizationResponse() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseName {
            get {
                return this.responseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.responseNameField, value) != true)) {
                    this.responseNameField = value;
                    this.RaisePropertyChanged("ResponseName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Results {
            get {
                return this.resultsField;
            }
            set {
                if ((object.ReferenceEquals(this.resultsField, value) != true)) {
                    this.resultsField = value;
                    this.RaisePropertyChanged("Results");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public object this[string key] {
            get {
                if ((null == this.Results)) {
                    this.Results = new ParameterCollection();
                }
                return CollectionExtensions.GetItem(this.Results, key);
            }
        }
    }
}
