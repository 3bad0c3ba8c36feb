namespace CampaignSendNow.CrmSdk {
    
    #region MetadataBase
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataBase", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PicklistAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemoAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MoneyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityNameAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BigIntAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateTimeAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DecimalAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DoubleAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanOptionSetMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IntegerAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EnumAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LookupAttributeMetadata))]
    public class MetadataBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.Guid> metadataIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MetadataId {
            get {
                return this.metadataIdField;
            }
            set {
                if ((this.metadataIdField.Equals(value) != true)) {
                    this.metadataIdField = value;
                    this.RaisePropertyChanged(StringResources.Get(2124));
                }
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedAssumed;
                do {
                    propertyChanged = this.propertyChangedField;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedNew = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    propertyChangedAssumed = propertyChanged;
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, propertyChangedNew, propertyChangedAssumed);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChangedAssumed) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedAssumed;
                do {
                    propertyChanged = this.propertyChangedField;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedNew = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    propertyChangedAssumed = propertyChanged;
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, propertyChangedNew, propertyChangedAssumed);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChangedAssumed) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion MetadataBase
}
