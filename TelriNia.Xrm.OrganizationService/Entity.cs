namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Forms the base class for the late-bound and early-bound representation of data within Microsoft Dynamics CRM.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="Entity")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Money))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    
    public class Entity : System.ComponentModel.INotifyPropertyChanged {
        
        private AttributeCollection attributesField;
        
        private System.Nullable<EntityState> entityStateField;
        
        private FormattedValueCollection formattedValuesField;
        
        private System.Guid idField;
        
        private string logicalNameField;
        
        private RelatedEntityCollection relatedEntitiesField;

        public Entity() {
            this.formattedValuesField = new FormattedValueCollection();
            this.relatedEntitiesField = new RelatedEntityCollection();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttributeCollection Attributes {
            get {
                return this.attributesField;
            }
            set {
                if ((object.ReferenceEquals(this.attributesField, value) != true)) {
                    this.attributesField = value;
                    this.RaisePropertyChanged("Attributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EntityState> EntityState {
            get {
                return this.entityStateField;
            }
            set {
                if ((this.entityStateField.Equals(value) != true)) {
                    this.entityStateField = value;
                    this.RaisePropertyChanged("EntityState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FormattedValueCollection FormattedValues {
            get {
                return this.formattedValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.formattedValuesField, value) != true)) {
                    this.formattedValuesField = value;
                    this.RaisePropertyChanged("FormattedValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.logicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.logicalNameField, value) != true)) {
                    this.logicalNameField = value;
                    this.RaisePropertyChanged("LogicalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelatedEntityCollection RelatedEntities {
            get {
                return this.relatedEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.relatedEntitiesField, value) != true)) {
                    this.relatedEntitiesField = value;
                    this.RaisePropertyChanged("RelatedEntities");
                }
            }
        }

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prev;
                do {
                    prev = handler;
                    System.ComponentModel.PropertyChangedEventHandler next = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, next, prev);
                }
                while ((object.ReferenceEquals(handler, prev) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prev;
                do {
                    prev = handler;
                    System.ComponentModel.PropertyChangedEventHandler next = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, next, prev);
                }
                while ((object.ReferenceEquals(handler, prev) != true));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        #region Methods
        public T GetAttributeValue<T>(string attributeLogicalName)
        {
            object value;
            if ( null == this.Attributes )
            {
            this.Attributes = new AttributeCollection();
            }
            if ( CollectionExtensions.TryGetValue<string, object>(this.Attributes, attributeLogicalName, out value ) )
            {
                return (T)value;
            }
            return default(T);
        }
        
        public object this[string attributeName]
        {
            get
            {
                if ( null == this.Attributes )
                {
                  this.Attributes = new AttributeCollection();
                }
                return CollectionExtensions.GetItem<string, object>( this.Attributes, attributeName );
            }
            set
            {
                if ( null == this.Attributes )
                {
                  this.Attributes = new AttributeCollection();
                }
                CollectionExtensions.SetItem<string, object>( this.Attributes, attributeName, value );
            }
        } 
        #endregion
    }
}
