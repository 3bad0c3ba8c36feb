namespace TelriNia.Xrm.OrganizationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="FetchExpression")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FetchExpression : QueryBase {
        private string queryField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Query {
            get {
                return this.queryField;
            }
            set {
                if ((object.ReferenceEquals(this.queryField, value) != true)) {
                    this.queryField = value;
                    this.RaisePropertyChanged("Query");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="QueryExpression")]
    public class QueryExpression : QueryBase {
        private ColumnSet columnsField;
        private FilterExpression criteriaField;
        private bool distinctField;
        private string entityNameField;
        private System.Collections.ObjectModel.ObservableCollection<LinkEntity> linkEntitiesField;
        private System.Collections.ObjectModel.ObservableCollection<OrderExpression> ordersField;
        private PagingInfo pageInfoField;
        private bool noLockField;

        public QueryExpression() {
            this.linkEntitiesField = new System.Collections.ObjectModel.ObservableCollection<LinkEntity>();
            this.ordersField = new System.Collections.ObjectModel.ObservableCollection<OrderExpression>();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ColumnSet ColumnSet {
            get {
                return this.columnsField;
            }
            set {
                if ((object.ReferenceEquals(this.columnsField, value) != true)) {
                    this.columnsField = value;
                    this.RaisePropertyChanged("ColumnSet");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FilterExpression Criteria {
            get {
                return this.criteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.criteriaField, value) != true)) {
                    this.criteriaField = value;
                    this.RaisePropertyChanged("Criteria");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Distinct {
            get {
                return this.distinctField;
            }
            set {
                if ((this.distinctField.Equals(value) != true)) {
                    this.distinctField = value;
                    this.RaisePropertyChanged("Distinct");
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
        public System.Collections.ObjectModel.ObservableCollection<LinkEntity> LinkEntities {
            get {
                return this.linkEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.linkEntitiesField, value) != true)) {
                    this.linkEntitiesField = value;
                    this.RaisePropertyChanged("LinkEntities");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<OrderExpression> Orders {
            get {
                return this.ordersField;
            }
            set {
                if ((object.ReferenceEquals(this.ordersField, value) != true)) {
                    this.ordersField = value;
                    this.RaisePropertyChanged("Orders");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PagingInfo PageInfo {
            get {
                return this.pageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.pageInfoField, value) != true)) {
                    this.pageInfoField = value;
                    this.RaisePropertyChanged("PageInfo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool NoLock {
            get {
                return this.noLockField;
            }
            set {
                if ((this.noLockField.Equals(value) != true)) {
                    this.noLockField = value;
                    this.RaisePropertyChanged("NoLock");
                }
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="FilterExpression")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FilterExpression : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<ConditionExpression> conditionsField;
        
        private LogicalOperator filterOperatorField;
        
        private System.Collections.ObjectModel.ObservableCollection<FilterExpression> filtersField;
        
        public FilterExpression() {
            this.conditionsField = new System.Collections.ObjectModel.ObservableCollection<ConditionExpression>();
            this.filtersField = new System.Collections.ObjectModel.ObservableCollection<FilterExpression>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ConditionExpression> Conditions {
            get {
                return this.conditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.conditionsField, value) != true)) {
                    this.conditionsField = value;
                    this.RaisePropertyChanged("Conditions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogicalOperator FilterOperator {
            get {
                return this.filterOperatorField;
            }
            set {
                if ((this.filterOperatorField.Equals(value) != true)) {
                    this.filterOperatorField = value;
                    this.RaisePropertyChanged("FilterOperator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<FilterExpression> Filters {
            get {
                return this.filtersField;
            }
            set {
                if ((object.ReferenceEquals(this.filtersField, value) != true)) {
                    this.filtersField = value;
                    this.RaisePropertyChanged("Filters");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="LinkEntity")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LinkEntity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ColumnSet columnsField;
        
        private string entityAliasField;
        
        private JoinOperator joinOperatorField;
        
        private FilterExpression linkCriteriaField;
        
        private System.Collections.ObjectModel.ObservableCollection<LinkEntity> linkEntitiesField;
        
        private string linkFromAttributeNameField;
        
        private string linkFromEntityNameField;
        
        private string linkToAttributeNameField;
        
        private string linkToEntityNameField;
        
        public LinkEntity() {
            this.linkEntitiesField = new System.Collections.ObjectModel.ObservableCollection<LinkEntity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ColumnSet Columns {
            get {
                return this.columnsField;
            }
            set {
                if ((object.ReferenceEquals(this.columnsField, value) != true)) {
                    this.columnsField = value;
                    this.RaisePropertyChanged("Columns");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityAlias {
            get {
                return this.entityAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.entityAliasField, value) != true)) {
                    this.entityAliasField = value;
                    this.RaisePropertyChanged("EntityAlias");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public JoinOperator JoinOperator {
            get {
                return this.joinOperatorField;
            }
            set {
                if ((this.joinOperatorField.Equals(value) != true)) {
                    this.joinOperatorField = value;
                    this.RaisePropertyChanged("JoinOperator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FilterExpression LinkCriteria {
            get {
                return this.linkCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.linkCriteriaField, value) != true)) {
                    this.linkCriteriaField = value;
                    this.RaisePropertyChanged("LinkCriteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<LinkEntity> LinkEntities {
            get {
                return this.linkEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.linkEntitiesField, value) != true)) {
                    this.linkEntitiesField = value;
                    this.RaisePropertyChanged("LinkEntities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkFromAttributeName {
            get {
                return this.linkFromAttributeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.linkFromAttributeNameField, value) != true)) {
                    this.linkFromAttributeNameField = value;
                    this.RaisePropertyChanged("LinkFromAttributeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkFromEntityName {
            get {
                return this.linkFromEntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.linkFromEntityNameField, value) != true)) {
                    this.linkFromEntityNameField = value;
                    this.RaisePropertyChanged("LinkFromEntityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkToAttributeName {
            get {
                return this.linkToAttributeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.linkToAttributeNameField, value) != true)) {
                    this.linkToAttributeNameField = value;
                    this.RaisePropertyChanged("LinkToAttributeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkToEntityName {
            get {
                return this.linkToEntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.linkToEntityNameField, value) != true)) {
                    this.linkToEntityNameField = value;
                    this.RaisePropertyChanged("LinkToEntityName");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrderExpression")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OrderExpression : object, System.ComponentModel.INotifyPropertyChanged {
        private string attributeNameField;
        private OrderType orderTypeField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.attributeNameField, value) != true)) {
                    this.attributeNameField = value;
                    this.RaisePropertyChanged("AttributeName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderType OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                if ((this.orderTypeField.Equals(value) != true)) {
                    this.orderTypeField = value;
                    this.RaisePropertyChanged("OrderType");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="PagingInfo")]
    public class PagingInfo : object, System.ComponentModel.INotifyPropertyChanged {
        private int countField;
        private int pageNumberField;
        private string pagingCookieField;
        private bool returnTotalRecordCountField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.countField;
            }
            set {
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("Count");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                if ((this.pageNumberField.Equals(value) != true)) {
                    this.pageNumberField = value;
                    this.RaisePropertyChanged("PageNumber");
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
        public bool ReturnTotalRecordCount {
            get {
                return this.returnTotalRecordCountField;
            }
            set {
                if ((this.returnTotalRecordCountField.Equals(value) != true)) {
                    this.returnTotalRecordCountField = value;
                    this.RaisePropertyChanged("ReturnTotalRecordCount");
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

    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="AttributePrivilege", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="AttributePrivilegeCollection")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AttributePrivilegeCollection : System.Collections.ObjectModel.ObservableCollection<AttributePrivilege> {
    }
}
