namespace CampaignSendNow.CrmSdk {
    #region Classes
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ParameterCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OptionSetMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrganizationResources))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationshipMetadataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryExpression))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagedPropertyMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Entity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Label))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrganizationResponse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValidationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccessRights))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AuditDetailCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AuditPartitionDetailCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AuditDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributePrivilegeCollection))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OrganizationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ResponseNameField;
        
        private ParameterCollection ResultsField;
        
        public OrganizationResponse() {
        }
        #region Properties
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseName {
            get {
                return ResponseNameField;
            }
            set {
                if ((object.ReferenceEquals(ResponseNameField, value) != true)) {
                    ResponseNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2084));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterCollection Results {
            get {
                return ResultsField;
            }
            set {
                if ((object.ReferenceEquals(ResultsField, value) != true)) {
                    ResultsField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2109));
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
                if ((null == this.Results)) {
                    this.Results = new ParameterCollection();
                }
                return this.Results.GetItem<string, object>(key);
            }
        }
    }
    #endregion
}
