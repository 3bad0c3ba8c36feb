namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Forms the identity of a relationship between two entity types in Microsoft Dynamics CRM.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="Relationship")]
    
    public class Relationship : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<EntityRole> primaryEntityRoleField;
        
        private string schemaNameField;

        public Relationship() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EntityRole> PrimaryEntityRole {
            get {
                return this.primaryEntityRoleField;
            }
            set {
                if ((this.primaryEntityRoleField.Equals(value) != true)) {
                    this.primaryEntityRoleField = value;
                    this.RaisePropertyChanged("PrimaryEntityRole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.schemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.schemaNameField, value) != true)) {
                    this.schemaNameField = value;
                    this.RaisePropertyChanged("SchemaName");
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
    }
}
