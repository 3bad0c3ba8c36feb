namespace TelriNia.Xrm.OrganizationService {
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="MissingComponent")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MissingComponent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TelriNia.Xrm.OrganizationService.ComponentDetail DependentComponentField;
        
        private TelriNia.Xrm.OrganizationService.ComponentDetail RequiredComponentField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public MissingComponent() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.ComponentDetail DependentComponent {
            get {
                return this.DependentComponentField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentComponentField, value) != true)) {
                    this.DependentComponentField = value;
                    this.RaisePropertyChanged("DependentComponent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.ComponentDetail RequiredComponent {
            get {
                return this.RequiredComponentField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredComponentField, value) != true)) {
                    this.RequiredComponentField = value;
                    this.RaisePropertyChanged("RequiredComponent");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="OrganizationResources")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OrganizationResources : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int CurrentNumberOfActiveUsersField;
        
        private int CurrentNumberOfCustomEntitiesField;
        
        private int CurrentNumberOfNonInteractiveUsersField;
        
        private int CurrentNumberOfPublishedWorkflowsField;
        
        private int CurrentStorageField;
        
        private int MaxNumberOfActiveUsersField;
        
        private int MaxNumberOfCustomEntitiesField;
        
        private int MaxNumberOfNonInteractiveUsersField;
        
        private int MaxNumberOfPublishedWorkflowsField;
        
        private int MaxStorageField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public OrganizationResources() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentNumberOfActiveUsers {
            get {
                return this.CurrentNumberOfActiveUsersField;
            }
            set {
                if ((this.CurrentNumberOfActiveUsersField.Equals(value) != true)) {
                    this.CurrentNumberOfActiveUsersField = value;
                    this.RaisePropertyChanged("CurrentNumberOfActiveUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentNumberOfCustomEntities {
            get {
                return this.CurrentNumberOfCustomEntitiesField;
            }
            set {
                if ((this.CurrentNumberOfCustomEntitiesField.Equals(value) != true)) {
                    this.CurrentNumberOfCustomEntitiesField = value;
                    this.RaisePropertyChanged("CurrentNumberOfCustomEntities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentNumberOfNonInteractiveUsers {
            get {
                return this.CurrentNumberOfNonInteractiveUsersField;
            }
            set {
                if ((this.CurrentNumberOfNonInteractiveUsersField.Equals(value) != true)) {
                    this.CurrentNumberOfNonInteractiveUsersField = value;
                    this.RaisePropertyChanged("CurrentNumberOfNonInteractiveUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentNumberOfPublishedWorkflows {
            get {
                return this.CurrentNumberOfPublishedWorkflowsField;
            }
            set {
                if ((this.CurrentNumberOfPublishedWorkflowsField.Equals(value) != true)) {
                    this.CurrentNumberOfPublishedWorkflowsField = value;
                    this.RaisePropertyChanged("CurrentNumberOfPublishedWorkflows");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentStorage {
            get {
                return this.CurrentStorageField;
            }
            set {
                if ((this.CurrentStorageField.Equals(value) != true)) {
                    this.CurrentStorageField = value;
                    this.RaisePropertyChanged("CurrentStorage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumberOfActiveUsers {
            get {
                return this.MaxNumberOfActiveUsersField;
            }
            set {
                if ((this.MaxNumberOfActiveUsersField.Equals(value) != true)) {
                    this.MaxNumberOfActiveUsersField = value;
                    this.RaisePropertyChanged("MaxNumberOfActiveUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumberOfCustomEntities {
            get {
                return this.MaxNumberOfCustomEntitiesField;
            }
            set {
                if ((this.MaxNumberOfCustomEntitiesField.Equals(value) != true)) {
                    this.MaxNumberOfCustomEntitiesField = value;
                    this.RaisePropertyChanged("MaxNumberOfCustomEntities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumberOfNonInteractiveUsers {
            get {
                return this.MaxNumberOfNonInteractiveUsersField;
            }
            set {
                if ((this.MaxNumberOfNonInteractiveUsersField.Equals(value) != true)) {
                    this.MaxNumberOfNonInteractiveUsersField = value;
                    this.RaisePropertyChanged("MaxNumberOfNonInteractiveUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumberOfPublishedWorkflows {
            get {
                return this.MaxNumberOfPublishedWorkflowsField;
            }
            set {
                if ((this.MaxNumberOfPublishedWorkflowsField.Equals(value) != true)) {
                    this.MaxNumberOfPublishedWorkflowsField = value;
                    this.RaisePropertyChanged("MaxNumberOfPublishedWorkflows");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxStorage {
            get {
                return this.MaxStorageField;
            }
            set {
                if ((this.MaxStorageField.Equals(value) != true)) {
                    this.MaxStorageField = value;
                    this.RaisePropertyChanged("MaxStorage");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="PrincipalAccess")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PrincipalAccess : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TelriNia.Xrm.OrganizationService.AccessRights AccessMaskField;
        
        private TelriNia.Xrm.OrganizationService.EntityReference PrincipalField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public PrincipalAccess() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.AccessRights AccessMask {
            get {
                return this.AccessMaskField;
            }
            set {
                if ((this.AccessMaskField.Equals(value) != true)) {
                    this.AccessMaskField = value;
                    this.RaisePropertyChanged("AccessMask");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.EntityReference Principal {
            get {
                return this.PrincipalField;
            }
            set {
                if ((object.ReferenceEquals(this.PrincipalField, value) != true)) {
                    this.PrincipalField = value;
                    this.RaisePropertyChanged("Principal");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="RolePrivilege")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RolePrivilege : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid BusinessUnitIdField;
        
        private TelriNia.Xrm.OrganizationService.PrivilegeDepth DepthField;
        
        private System.Guid PrivilegeIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public RolePrivilege() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid BusinessUnitId {
            get {
                return this.BusinessUnitIdField;
            }
            set {
                if ((this.BusinessUnitIdField.Equals(value) != true)) {
                    this.BusinessUnitIdField = value;
                    this.RaisePropertyChanged("BusinessUnitId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.PrivilegeDepth Depth {
            get {
                return this.DepthField;
            }
            set {
                if ((this.DepthField.Equals(value) != true)) {
                    this.DepthField = value;
                    this.RaisePropertyChanged("Depth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PrivilegeId {
            get {
                return this.PrivilegeIdField;
            }
            set {
                if ((this.PrivilegeIdField.Equals(value) != true)) {
                    this.PrivilegeIdField = value;
                    this.RaisePropertyChanged("PrivilegeId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="SearchResults")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SearchResults : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AppointmentProposal> ProposalsField;
        
        private TelriNia.Xrm.OrganizationService.TraceInfo TraceInfoField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public SearchResults() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AppointmentProposal> Proposals {
            get {
                return this.ProposalsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProposalsField, value) != true)) {
                    this.ProposalsField = value;
                    this.RaisePropertyChanged("Proposals");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.TraceInfo TraceInfo {
            get {
                return this.TraceInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.TraceInfoField, value) != true)) {
                    this.TraceInfoField = value;
                    this.RaisePropertyChanged("TraceInfo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="TraceInfo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TraceInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ErrorInfo> ErrorInfoListField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public TraceInfo() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ErrorInfo> ErrorInfoList {
            get {
                return this.ErrorInfoListField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorInfoListField, value) != true)) {
                    this.ErrorInfoListField = value;
                    this.RaisePropertyChanged("ErrorInfoList");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="RolePrivilegeAuditDetail")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RolePrivilegeAuditDetail : TelriNia.Xrm.OrganizationService.AuditDetail {
        
        private System.Collections.ObjectModel.ObservableCollection<System.Guid> InvalidNewPrivilegesField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RolePrivilege> NewRolePrivilegesField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RolePrivilege> OldRolePrivilegesField;
        
        public RolePrivilegeAuditDetail() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> InvalidNewPrivileges {
            get {
                return this.InvalidNewPrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvalidNewPrivilegesField, value) != true)) {
                    this.InvalidNewPrivilegesField = value;
                    this.RaisePropertyChanged("InvalidNewPrivileges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RolePrivilege> NewRolePrivileges {
            get {
                return this.NewRolePrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.NewRolePrivilegesField, value) != true)) {
                    this.NewRolePrivilegesField = value;
                    this.RaisePropertyChanged("NewRolePrivileges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RolePrivilege> OldRolePrivileges {
            get {
                return this.OldRolePrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.OldRolePrivilegesField, value) != true)) {
                    this.OldRolePrivilegesField = value;
                    this.RaisePropertyChanged("OldRolePrivileges");
                }
            }
        }
    }
}
