namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    [System.Runtime.Serialization.KnownType(typeof(Label))]
    [System.Runtime.Serialization.KnownType(typeof(ColumnSet))]
    [System.Runtime.Serialization.KnownType(typeof(Entity))]
    [System.Runtime.Serialization.KnownType(typeof(EntityCollection))]
    [System.Runtime.Serialization.KnownType(typeof(System.DateTime))]
    [System.Runtime.Serialization.KnownType(typeof(EntityReferenceCollection))]
    [System.Runtime.Serialization.KnownType(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownType(typeof(AppointmentRequest))]
    [System.Runtime.Serialization.KnownType(typeof(ParameterCollection))]
    [System.Runtime.Serialization.KnownType(typeof(QueryBase))]
    [System.Runtime.Serialization.KnownType(typeof(EntityFilters))]
    [System.Runtime.Serialization.KnownType(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(PagingInfo))]
    [System.Runtime.Serialization.KnownType(typeof(PrincipalAccess))]
    [System.Runtime.Serialization.KnownType(typeof(RelationshipQueryCollection))]
    [System.Runtime.Serialization.KnownType(typeof(Relationship))]
    [System.Runtime.Serialization.KnownType(typeof(PropagationOwnershipOptions))]
    [System.Runtime.Serialization.KnownType(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(OptionSetValue))]
    [System.Runtime.Serialization.KnownType(typeof(RollupType))]
    [System.Runtime.Serialization.KnownType(typeof(RibbonLocationFilters))]
    [System.Runtime.Serialization.KnownType(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(TargetFieldType))]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationRequest", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OrganizationRequest : System.ComponentModel.INotifyPropertyChanged {
        
        private ParameterCollection parametersField;
        
        private System.Nullable<System.Guid> requestIdField;
        
        private string requestNameField;
        
        public OrganizationRequest() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Parameters {
            get {
                return this.parametersField;
            }
            set {
                if ((object.ReferenceEquals(this.parametersField, value) != true)) {
                    this.parametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RequestId {
            get {
                return this.requestIdField;
            }
            set {
                if ((this.requestIdField.Equals(value) != true)) {
                    this.requestIdField = value;
                    this.RaisePropertyChanged("RequestId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestName {
            get {
                return this.requestNameField;
            }
            set {
                if ((object.ReferenceEquals(this.requestNameField, value) != true)) {
                    this.requestNameField = value;
                    this.RaisePropertyChanged("RequestName");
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
                if ((null == this.Parameters)) {
                    this.Parameters = new ParameterCollection();
                }
                return CollectionExtensions.GetItem(this.Parameters, key);
            }
            set {
                if ((null == this.Parameters)) {
                    this.Parameters = new ParameterCollection();
                }
                CollectionExtensions.SetItem(this.Parameters, key, value);
            }
        }
    }
}
