namespace TelriNia.Xrm.OrganizationService {
    
    /// <summary>
    ///Contains information for an entity, including metadata and relationships.
    ///</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="EntityMetadata")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityMetadata : TelriNia.Xrm.OrganizationService.MetadataBase {
        
        private System.Nullable<int> ActivityTypeMaskField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AttributeMetadata> AttributesField;
        
        private System.Nullable<bool> AutoRouteToOwnerQueueField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBeInManyToManyField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBePrimaryEntityInRelationshipField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBeRelatedEntityInRelationshipField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateAttributesField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateChartsField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateFormsField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateViewsField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanModifyAdditionalSettingsField;
        
        private System.Nullable<bool> CanTriggerWorkflowField;
        
        private TelriNia.Xrm.OrganizationService.Label DescriptionField;
        
        private TelriNia.Xrm.OrganizationService.Label DisplayCollectionNameField;
        
        private TelriNia.Xrm.OrganizationService.Label DisplayNameField;
        
        private string IconLargeNameField;
        
        private string IconMediumNameField;
        
        private string IconSmallNameField;
        
        private System.Nullable<bool> IsActivityField;
        
        private System.Nullable<bool> IsActivityPartyField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsAuditEnabledField;
        
        private System.Nullable<bool> IsAvailableOfflineField;
        
        private System.Nullable<bool> IsChildEntityField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsConnectionsEnabledField;
        
        private System.Nullable<bool> IsCustomEntityField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsCustomizableField;
        
        private System.Nullable<bool> IsDocumentManagementEnabledField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsDuplicateDetectionEnabledField;
        
        private System.Nullable<bool> IsEnabledForChartsField;
        
        private System.Nullable<bool> IsImportableField;
        
        private System.Nullable<bool> IsIntersectField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsMailMergeEnabledField;
        
        private System.Nullable<bool> IsManagedField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsMappableField;
        
        private System.Nullable<bool> IsReadingPaneEnabledField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsRenameableField;
        
        private System.Nullable<bool> IsValidForAdvancedFindField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsValidForQueueField;
        
        private TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsVisibleInMobileField;
        
        private string LogicalNameField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ManyToManyRelationshipMetadata> ManyToManyRelationshipsField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.OneToManyRelationshipMetadata> ManyToOneRelationshipsField;
        
        private System.Nullable<int> ObjectTypeCodeField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.OneToManyRelationshipMetadata> OneToManyRelationshipsField;
        
        private System.Nullable<TelriNia.Xrm.OrganizationService.OwnershipTypes> OwnershipTypeField;
        
        private string PrimaryIdAttributeField;
        
        private string PrimaryNameAttributeField;
        
        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.SecurityPrivilegeMetadata> PrivilegesField;
        
        private string RecurrenceBaseEntityLogicalNameField;
        
        private string ReportViewNameField;
        
        private string SchemaNameField;
        
        /// <summary>
        ///Returns an integer mask value for the activity type.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActivityTypeMask {
            get {
                return this.ActivityTypeMaskField;
            }
            set {
                if ((this.ActivityTypeMaskField.Equals(value) != true)) {
                    this.ActivityTypeMaskField = value;
                    this.RaisePropertyChanged("ActivityTypeMask");
                }
            }
        }
        
        /// <summary>
        ///Collection of attributes in an entity.
        ///Type: <see cref="T:System.Collections.ObjectModel.ObservableCollection`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AttributeMetadata> Attributes {
            get {
                return this.AttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributesField, value) != true)) {
                    this.AttributesField = value;
                    this.RaisePropertyChanged("Attributes");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity automatically routes activities based on the Owner.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AutoRouteToOwnerQueue {
            get {
                return this.AutoRouteToOwnerQueueField;
            }
            set {
                if ((this.AutoRouteToOwnerQueueField.Equals(value) != true)) {
                    this.AutoRouteToOwnerQueueField = value;
                    this.RaisePropertyChanged("AutoRouteToOwnerQueue");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity can be in many-to many relationships.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBeInManyToMany {
            get {
                return this.CanBeInManyToManyField;
            }
            set {
                if ((object.ReferenceEquals(this.CanBeInManyToManyField, value) != true)) {
                    this.CanBeInManyToManyField = value;
                    this.RaisePropertyChanged("CanBeInManyToMany");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity can be the main entity in a one-to-many relationship.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBePrimaryEntityInRelationship {
            get {
                return this.CanBePrimaryEntityInRelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.CanBePrimaryEntityInRelationshipField, value) != true)) {
                    this.CanBePrimaryEntityInRelationshipField = value;
                    this.RaisePropertyChanged("CanBePrimaryEntityInRelationship");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity can be the related entity in a one-to-many relationship.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanBeRelatedEntityInRelationship {
            get {
                return this.CanBeRelatedEntityInRelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.CanBeRelatedEntityInRelationshipField, value) != true)) {
                    this.CanBeRelatedEntityInRelationshipField = value;
                    this.RaisePropertyChanged("CanBeRelatedEntityInRelationship");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether attributes can be added to the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateAttributes {
            get {
                return this.CanCreateAttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.CanCreateAttributesField, value) != true)) {
                    this.CanCreateAttributesField = value;
                    this.RaisePropertyChanged("CanCreateAttributes");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity supports charts to be added to the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateCharts {
            get {
                return this.CanCreateChartsField;
            }
            set {
                if ((object.ReferenceEquals(this.CanCreateChartsField, value) != true)) {
                    this.CanCreateChartsField = value;
                    this.RaisePropertyChanged("CanCreateCharts");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity supports forms to be added to the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateForms {
            get {
                return this.CanCreateFormsField;
            }
            set {
                if ((object.ReferenceEquals(this.CanCreateFormsField, value) != true)) {
                    this.CanCreateFormsField = value;
                    this.RaisePropertyChanged("CanCreateForms");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether the entity supports views to be added to the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanCreateViews {
            get {
                return this.CanCreateViewsField;
            }
            set {
                if ((object.ReferenceEquals(this.CanCreateViewsField, value) != true)) {
                    this.CanCreateViewsField = value;
                    this.RaisePropertyChanged("CanCreateViews");
                }
            }
        }
        
        /// <summary>
        ///Specifies whether additional settings can be modified.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty CanModifyAdditionalSettings {
            get {
                return this.CanModifyAdditionalSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.CanModifyAdditionalSettingsField, value) != true)) {
                    this.CanModifyAdditionalSettingsField = value;
                    this.RaisePropertyChanged("CanModifyAdditionalSettings");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity can trigger workflow events.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CanTriggerWorkflow {
            get {
                return this.CanTriggerWorkflowField;
            }
            set {
                if ((this.CanTriggerWorkflowField.Equals(value) != true)) {
                    this.CanTriggerWorkflowField = value;
                    this.RaisePropertyChanged("CanTriggerWorkflow");
                }
            }
        }
        
        /// <summary>
        ///Label
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.Label" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.Label Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        ///Gets or sets a friendly name for the entity collection.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.Label" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.Label DisplayCollectionName {
            get {
                return this.DisplayCollectionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayCollectionNameField, value) != true)) {
                    this.DisplayCollectionNameField = value;
                    this.RaisePropertyChanged("DisplayCollectionName");
                }
            }
        }
        
        /// <summary>
        ///Label
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.Label" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.Label DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the name of an icon to display for the entity.  The icon should be a 32 x 32 pixel image.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IconLargeName {
            get {
                return this.IconLargeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IconLargeNameField, value) != true)) {
                    this.IconLargeNameField = value;
                    this.RaisePropertyChanged("IconLargeName");
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the name of an icon to display for the entity.  The icon should be a 16 pixel image.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IconMediumName {
            get {
                return this.IconMediumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IconMediumNameField, value) != true)) {
                    this.IconMediumNameField = value;
                    this.RaisePropertyChanged("IconMediumName");
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the name of an icon to display for the entity.  This icon should be a 10 pixel image.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IconSmallName {
            get {
                return this.IconSmallNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IconSmallNameField, value) != true)) {
                    this.IconSmallNameField = value;
                    this.RaisePropertyChanged("IconSmallName");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is an activity.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsActivity {
            get {
                return this.IsActivityField;
            }
            set {
                if ((this.IsActivityField.Equals(value) != true)) {
                    this.IsActivityField = value;
                    this.RaisePropertyChanged("IsActivity");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is a party in different activities.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsActivityParty {
            get {
                return this.IsActivityPartyField;
            }
            set {
                if ((this.IsActivityPartyField.Equals(value) != true)) {
                    this.IsActivityPartyField = value;
                    this.RaisePropertyChanged("IsActivityParty");
                }
            }
        }
        
        /// <summary>
        ///Enables auditing for the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsAuditEnabled {
            get {
                return this.IsAuditEnabledField;
            }
            set {
                if ((object.ReferenceEquals(this.IsAuditEnabledField, value) != true)) {
                    this.IsAuditEnabledField = value;
                    this.RaisePropertyChanged("IsAuditEnabled");
                }
            }
        }
        
        /// <summary>
        ///Available offline
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsAvailableOffline {
            get {
                return this.IsAvailableOfflineField;
            }
            set {
                if ((this.IsAvailableOfflineField.Equals(value) != true)) {
                    this.IsAvailableOfflineField = value;
                    this.RaisePropertyChanged("IsAvailableOffline");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is a child entity.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsChildEntity {
            get {
                return this.IsChildEntityField;
            }
            set {
                if ((this.IsChildEntityField.Equals(value) != true)) {
                    this.IsChildEntityField = value;
                    this.RaisePropertyChanged("IsChildEntity");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity can participate in connections.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsConnectionsEnabled {
            get {
                return this.IsConnectionsEnabledField;
            }
            set {
                if ((object.ReferenceEquals(this.IsConnectionsEnabledField, value) != true)) {
                    this.IsConnectionsEnabledField = value;
                    this.RaisePropertyChanged("IsConnectionsEnabled");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is a custom entity.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsCustomEntity {
            get {
                return this.IsCustomEntityField;
            }
            set {
                if ((this.IsCustomEntityField.Equals(value) != true)) {
                    this.IsCustomEntityField = value;
                    this.RaisePropertyChanged("IsCustomEntity");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is customizable.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsCustomizable {
            get {
                return this.IsCustomizableField;
            }
            set {
                if ((object.ReferenceEquals(this.IsCustomizableField, value) != true)) {
                    this.IsCustomizableField = value;
                    this.RaisePropertyChanged("IsCustomizable");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether document management is enabled for the entity.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsDocumentManagementEnabled {
            get {
                return this.IsDocumentManagementEnabledField;
            }
            set {
                if ((this.IsDocumentManagementEnabledField.Equals(value) != true)) {
                    this.IsDocumentManagementEnabledField = value;
                    this.RaisePropertyChanged("IsDocumentManagementEnabled");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether duplicate detection is enabled for the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsDuplicateDetectionEnabled {
            get {
                return this.IsDuplicateDetectionEnabledField;
            }
            set {
                if ((object.ReferenceEquals(this.IsDuplicateDetectionEnabledField, value) != true)) {
                    this.IsDuplicateDetectionEnabledField = value;
                    this.RaisePropertyChanged("IsDuplicateDetectionEnabled");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether supports data visualization charts.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsEnabledForCharts {
            get {
                return this.IsEnabledForChartsField;
            }
            set {
                if ((this.IsEnabledForChartsField.Equals(value) != true)) {
                    this.IsEnabledForChartsField = value;
                    this.RaisePropertyChanged("IsEnabledForCharts");
                }
            }
        }
        
        /// <summary>
        ///Importable
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsImportable {
            get {
                return this.IsImportableField;
            }
            set {
                if ((this.IsImportableField.Equals(value) != true)) {
                    this.IsImportableField = value;
                    this.RaisePropertyChanged("IsImportable");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is an intersection entity in a many-to-many relationship.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsIntersect {
            get {
                return this.IsIntersectField;
            }
            set {
                if ((this.IsIntersectField.Equals(value) != true)) {
                    this.IsIntersectField = value;
                    this.RaisePropertyChanged("IsIntersect");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether mail merge is enabled for the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsMailMergeEnabled {
            get {
                return this.IsMailMergeEnabledField;
            }
            set {
                if ((object.ReferenceEquals(this.IsMailMergeEnabledField, value) != true)) {
                    this.IsMailMergeEnabledField = value;
                    this.RaisePropertyChanged("IsMailMergeEnabled");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is managed.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsManaged {
            get {
                return this.IsManagedField;
            }
            set {
                if ((this.IsManagedField.Equals(value) != true)) {
                    this.IsManagedField = value;
                    this.RaisePropertyChanged("IsManaged");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is mappable.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsMappable {
            get {
                return this.IsMappableField;
            }
            set {
                if ((object.ReferenceEquals(this.IsMappableField, value) != true)) {
                    this.IsMappableField = value;
                    this.RaisePropertyChanged("IsMappable");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the reading pane is enabled for the entity.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsReadingPaneEnabled {
            get {
                return this.IsReadingPaneEnabledField;
            }
            set {
                if ((this.IsReadingPaneEnabledField.Equals(value) != true)) {
                    this.IsReadingPaneEnabledField = value;
                    this.RaisePropertyChanged("IsReadingPaneEnabled");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity can be renamed.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsRenameable {
            get {
                return this.IsRenameableField;
            }
            set {
                if ((object.ReferenceEquals(this.IsRenameableField, value) != true)) {
                    this.IsRenameableField = value;
                    this.RaisePropertyChanged("IsRenameable");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is valid for Advanced Find.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsValidForAdvancedFind {
            get {
                return this.IsValidForAdvancedFindField;
            }
            set {
                if ((this.IsValidForAdvancedFindField.Equals(value) != true)) {
                    this.IsValidForAdvancedFindField = value;
                    this.RaisePropertyChanged("IsValidForAdvancedFind");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity is valid for Queue.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsValidForQueue {
            get {
                return this.IsValidForQueueField;
            }
            set {
                if ((object.ReferenceEquals(this.IsValidForQueueField, value) != true)) {
                    this.IsValidForQueueField = value;
                    this.RaisePropertyChanged("IsValidForQueue");
                }
            }
        }
        
        /// <summary>
        ///Indicates whether the entity should be prevented from displaying on the client.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.BooleanManagedProperty" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.BooleanManagedProperty IsVisibleInMobile {
            get {
                return this.IsVisibleInMobileField;
            }
            set {
                if ((object.ReferenceEquals(this.IsVisibleInMobileField, value) != true)) {
                    this.IsVisibleInMobileField = value;
                    this.RaisePropertyChanged("IsVisibleInMobile");
                }
            }
        }
        
        /// <summary>
        ///Logical name of the entity in Microsoft Dynamics CRM.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LogicalNameField, value) != true)) {
                    this.LogicalNameField = value;
                    this.RaisePropertyChanged("LogicalName");
                }
            }
        }
        
        /// <summary>
        ///Collection of ManyToManyRelationshipMetadata..
        ///Type: <see cref="T:System.Collections.ObjectModel.ObservableCollection`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ManyToManyRelationshipMetadata> ManyToManyRelationships {
            get {
                return this.ManyToManyRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.ManyToManyRelationshipsField, value) != true)) {
                    this.ManyToManyRelationshipsField = value;
                    this.RaisePropertyChanged("ManyToManyRelationships");
                }
            }
        }
        
        /// <summary>
        ///Collection of OneToManyRelationshipMetadata.
        ///Type: <see cref="T:System.Collections.ObjectModel.ObservableCollection`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.OneToManyRelationshipMetadata> ManyToOneRelationships {
            get {
                return this.ManyToOneRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.ManyToOneRelationshipsField, value) != true)) {
                    this.ManyToOneRelationshipsField = value;
                    this.RaisePropertyChanged("ManyToOneRelationships");
                }
            }
        }
        
        /// <summary>
        ///Integer value identifier for an entity that is unique in a specific Microsoft Dynamics CRM deployment.
        ///Type: <see cref="T:System.Nullable`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ObjectTypeCode {
            get {
                return this.ObjectTypeCodeField;
            }
            set {
                if ((this.ObjectTypeCodeField.Equals(value) != true)) {
                    this.ObjectTypeCodeField = value;
                    this.RaisePropertyChanged("ObjectTypeCode");
                }
            }
        }
        
        /// <summary>
        ///Collection of OneToManyRelationshipMetadata.
        ///Type: <see cref="T:System.Collections.ObjectModel.ObservableCollection`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.OneToManyRelationshipMetadata> OneToManyRelationships {
            get {
                return this.OneToManyRelationshipsField;
            }
            set {
                if ((object.ReferenceEquals(this.OneToManyRelationshipsField, value) != true)) {
                    this.OneToManyRelationshipsField = value;
                    this.RaisePropertyChanged("OneToManyRelationships");
                }
            }
        }
        
        /// <summary>
        ///Indicates the ownership type for the entity.
        ///Type: <see cref="T:TelriNia.Xrm.OrganizationService.OwnershipTypes" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TelriNia.Xrm.OrganizationService.OwnershipTypes> OwnershipType {
            get {
                return this.OwnershipTypeField;
            }
            set {
                if ((this.OwnershipTypeField.Equals(value) != true)) {
                    this.OwnershipTypeField = value;
                    this.RaisePropertyChanged("OwnershipType");
                }
            }
        }
        
        /// <summary>
        ///Primary ID column
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryIdAttribute {
            get {
                return this.PrimaryIdAttributeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryIdAttributeField, value) != true)) {
                    this.PrimaryIdAttributeField = value;
                    this.RaisePropertyChanged("PrimaryIdAttribute");
                }
            }
        }
        
        /// <summary>
        ///Primary name column
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryNameAttribute {
            get {
                return this.PrimaryNameAttributeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryNameAttributeField, value) != true)) {
                    this.PrimaryNameAttributeField = value;
                    this.RaisePropertyChanged("PrimaryNameAttribute");
                }
            }
        }
        
        /// <summary>
        ///Collection of SecurityPrivilegeMetadata.
        ///Type: <see cref="T:System.Collections.ObjectModel.ObservableCollection`1" />
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.SecurityPrivilegeMetadata> Privileges {
            get {
                return this.PrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.PrivilegesField, value) != true)) {
                    this.PrivilegesField = value;
                    this.RaisePropertyChanged("Privileges");
                }
            }
        }
        
        /// <summary>
        ///Logical name of the base entity of a recurring series entity.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecurrenceBaseEntityLogicalName {
            get {
                return this.RecurrenceBaseEntityLogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RecurrenceBaseEntityLogicalNameField, value) != true)) {
                    this.RecurrenceBaseEntityLogicalNameField = value;
                    this.RaisePropertyChanged("RecurrenceBaseEntityLogicalName");
                }
            }
        }
        
        /// <summary>
        ///The name of the default report view.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportViewName {
            get {
                return this.ReportViewNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportViewNameField, value) != true)) {
                    this.ReportViewNameField = value;
                    this.RaisePropertyChanged("ReportViewName");
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the system name of an entity.
        ///Type: String
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged("SchemaName");
                }
            }
        }
    }
}
