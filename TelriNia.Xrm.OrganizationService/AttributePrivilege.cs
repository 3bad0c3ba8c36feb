namespace TelriNia.Xrm.OrganizationService {
    #region Classes
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="AttributePrivilege")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AttributePrivilege : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid AttributeIdField;
        
        private int CanCreateField;
        
        private int CanReadField;
        
        private int CanUpdateField;
        
        public AttributePrivilege() {
        }
        #region Properties
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AttributeId {
            get {
                return AttributeIdField;
            }
            set {
                if ((AttributeIdField.Equals(value) != true)) {
                    AttributeIdField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1827));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanCreate {
            get {
                return CanCreateField;
            }
            set {
                if ((CanCreateField.Equals(value) != true)) {
                    CanCreateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1850));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanRead {
            get {
                return CanReadField;
            }
            set {
                if ((CanReadField.Equals(value) != true)) {
                    CanReadField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1869));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CanUpdate {
            get {
                return CanUpdateField;
            }
            set {
                if ((CanUpdateField.Equals(value) != true)) {
                    CanUpdateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1884));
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
    }
    #endregion
}
