namespace OrganizeMergeTags.CRMSdk {
    /// <summary>
    /// <para>
    /// See the Organization Service topics for more information about the these faults.
    /// </para>
    /// </summary>
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrganizationServiceFault))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiscoveryServiceFault))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="BaseServiceFault")]
    public partial class BaseServiceFault : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ErrorCodeField;
        
        private ErrorDetailCollection ErrorDetailsField;
        
        private string MessageField;
        
        private System.DateTime TimestampField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public BaseServiceFault() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorDetailCollection ErrorDetails {
            get {
                return this.ErrorDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorDetailsField, value) != true)) {
                    this.ErrorDetailsField = value;
                    this.RaisePropertyChanged("ErrorDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// <para>
    /// See the Organization Service topics for more information about the these faults.
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrganizationServiceFault")]
    public partial class OrganizationServiceFault : BaseServiceFault {
        
        private OrganizationServiceFault InnerFaultField;
        private string TraceTextField;
        public OrganizationServiceFault() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrganizationServiceFault InnerFault {
            get {
                return this.InnerFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.InnerFaultField, value) != true)) {
                    this.InnerFaultField = value;
                    this.RaisePropertyChanged("InnerFault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TraceText {
            get {
                return this.TraceTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TraceTextField, value) != true)) {
                    this.TraceTextField = value;
                    this.RaisePropertyChanged("TraceText");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringanyType", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="ErrorDetailCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErrorDetailCollection : System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.KeyValuePair<string, object>> {
        public ErrorDetailCollection() {
        }
    }
    
    /// <summary>
    /// <para>
    /// See the Organization Service topics for more information about the these faults.
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="DiscoveryServiceFault")]
    public partial class DiscoveryServiceFault : BaseServiceFault {
        
        private DiscoveryServiceFault InnerFaultField;
        public DiscoveryServiceFault() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiscoveryServiceFault InnerFault {
            get {
                return this.InnerFaultField;
            }
            set {
                if ((object.ReferenceEquals(this.InnerFaultField, value) != true)) {
                    this.InnerFaultField = value;
                    this.RaisePropertyChanged("InnerFault");
                }
            }
        }
    }
    
    /// <summary>
    /// <para>
    /// An OrganizationService.Execute request message
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrganizationRequest")]
    public partial class OrganizationRequest : object, System.ComponentModel.INotifyPropertyChanged {

       private ParameterCollection ParametersField;
       private System.Nullable<System.Guid> RequestIdField;
       private string RequestNameField;
       private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RequestId {
            get {
                return this.RequestIdField;
            }
            set {
                if ((this.RequestIdField.Equals(value) != true)) {
                    this.RequestIdField = value;
                    this.RaisePropertyChanged("RequestId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestName {
            get {
                return this.RequestNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestNameField, value) != true)) {
                    this.RequestNameField = value;
                    this.RaisePropertyChanged("RequestName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringanyType", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="ParameterCollection")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParameterCollection : System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.KeyValuePair<string, object>> {
        public ParameterCollection() {
        }
    }

    /// <summary>
    /// <para>
    /// A OrganizationService.Execute response message
    /// </para>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrganizationResponse")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class OrganizationResponse : object, System.ComponentModel.INotifyPropertyChanged {
       
       private string ResponseNameField;
       private ParameterCollection ResultsField;
       private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseName {
            get {
                return this.ResponseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseNameField, value) != true)) {
                    this.ResponseNameField = value;
                    this.RaisePropertyChanged("ResponseName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Results {
            get {
                return this.ResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultsField, value) != true)) {
                    this.ResultsField = value;
                    this.RaisePropertyChanged("Results");
                }
            }
        }
       
       public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="MetadataBase")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateTimeAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityNameAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IntegerAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemoAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BigIntAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MoneyAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanOptionSetMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DoubleAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DecimalAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EnumAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PicklistAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatusOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StateOptionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadata))]
    public partial class MetadataBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.Guid> MetadataIdField;
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        public MetadataBase() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MetadataId {
            get {
                return this.MetadataIdField;
            }
            set {
                if ((this.MetadataIdField.Equals(value) != true)) {
                    this.MetadataIdField = value;
                    this.RaisePropertyChanged("MetadataId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((handler != handler2));
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
