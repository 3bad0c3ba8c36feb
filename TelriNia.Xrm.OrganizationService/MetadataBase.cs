namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    [System.Runtime.Serialization.KnownType(typeof(DateTimeAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(BooleanAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(DoubleAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(BooleanOptionSetMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(StatusOptionMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(StateOptionMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(IntegerAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(ManagedPropertyAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(MoneyAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(ManagedPropertyMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(MemoAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(BigIntAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(EnumAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(EntityNameAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(StateAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(StatusAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(DecimalAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(PicklistAttributeMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OptionSetMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownType(typeof(OptionMetadata))]
    [System.Runtime.Serialization.KnownType(typeof(EntityMetadata))]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataBase", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MetadataBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.Guid> metadataIdField;
        
        public MetadataBase() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MetadataId {
            get {
                return this.metadataIdField;
            }
            set {
                if ((this.metadataIdField.Equals(value) != true)) {
                    this.metadataIdField = value;
                    this.RaisePropertyChanged("MetadataId");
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
    }
}
