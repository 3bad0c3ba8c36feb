namespace CampaignSendNow.CrmSdk {
    #region Classes
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RibbonLocationFilters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RollupType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Entity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityFilters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AppointmentRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ParameterCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Label))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OneToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PagingInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManyToManyRelationshipMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TargetFieldType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipQueryCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringAttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Relationship))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrincipalAccess))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PropagationOwnershipOptions))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrganizationRequest")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OrganizationRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ParameterCollection ParametersField;
        
        private System.Nullable<System.Guid> RequestIdField;
        
        private string RequestNameField;
        
        public OrganizationRequest() {
        }
        #region Properties
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Parameters {
            get {
                return ParametersField;
            }
            set {
                if ((object.ReferenceEquals(ParametersField, value) != true)) {
                    ParametersField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2021));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RequestId {
            get {
                return RequestIdField;
            }
            set {
                if ((RequestIdField.Equals(value) != true)) {
                    RequestIdField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2042));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestName {
            get {
                return RequestNameField;
            }
            set {
                if ((object.ReferenceEquals(RequestNameField, value) != true)) {
                    RequestNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2061));
                }
            }
        }
        #endregion
        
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
                return this.Parameters.GetItem<string, object>(key);
            }
            set {
                if ((null == this.Parameters)) {
                    this.Parameters = new ParameterCollection();
                }
                this.Parameters.SetItem<string, object>(key, value);
            }
        }
    }
    #endregion
}
