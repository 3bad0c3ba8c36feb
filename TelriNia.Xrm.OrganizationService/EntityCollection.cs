namespace TelriNia.Xrm.OrganizationService {
    
    
    /// <summary>
    /// Collection of <see cref="Entity"/>.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="EntityCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    
    public class EntityCollection : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Entity> entitiesField;
        
        private string entityNameField;
        
        private string minActiveRowVersionField;
        
        private bool moreRecordsField;
        
        private string pagingCookieField;
        
        private int totalRecordCountField;
        
        private bool totalRecordCountLimitExceededField;

        public EntityCollection() {
            this.entitiesField = new System.Collections.ObjectModel.ObservableCollection<Entity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Entity> Entities {
            get {
                return this.entitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.entitiesField, value) != true)) {
                    this.entitiesField = value;
                    this.RaisePropertyChanged("Entities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.entityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.entityNameField, value) != true)) {
                    this.entityNameField = value;
                    this.RaisePropertyChanged("EntityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinActiveRowVersion {
            get {
                return this.minActiveRowVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.minActiveRowVersionField, value) != true)) {
                    this.minActiveRowVersionField = value;
                    this.RaisePropertyChanged("MinActiveRowVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MoreRecords {
            get {
                return this.moreRecordsField;
            }
            set {
                if ((this.moreRecordsField.Equals(value) != true)) {
                    this.moreRecordsField = value;
                    this.RaisePropertyChanged("MoreRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PagingCookie {
            get {
                return this.pagingCookieField;
            }
            set {
                if ((object.ReferenceEquals(this.pagingCookieField, value) != true)) {
                    this.pagingCookieField = value;
                    this.RaisePropertyChanged("PagingCookie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalRecordCount {
            get {
                return this.totalRecordCountField;
            }
            set {
                if ((this.totalRecordCountField.Equals(value) != true)) {
                    this.totalRecordCountField = value;
                    this.RaisePropertyChanged("TotalRecordCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TotalRecordCountLimitExceeded {
            get {
                return this.totalRecordCountLimitExceededField;
            }
            set {
                if ((this.totalRecordCountLimitExceededField.Equals(value) != true)) {
                    this.totalRecordCountLimitExceededField = value;
                    this.RaisePropertyChanged("TotalRecordCountLimitExceeded");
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
