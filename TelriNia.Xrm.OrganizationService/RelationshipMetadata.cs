using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace TelriNia.Xrm.OrganizationService {
	/// <summary>
	/// The base type of the retrieved relationship metadata.
	/// </summary>
	[DebuggerStepThrough()]
	[KnownType(typeof(ManyToManyRelationshipMetadata))]
	[KnownType(typeof(OneToManyRelationshipMetadata))]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="RelationshipMetadataBase")]
	public class RelationshipMetadataBase : MetadataBase {
		
		#region Fields
		private System.Nullable<bool> IsCustomRelationshipField;
		private BooleanManagedProperty IsCustomizableField;
		private System.Nullable<bool> IsManagedField;
		private System.Nullable<bool> IsValidForAdvancedFindField;
		private string SchemaNameField;
		private System.Nullable<SecurityTypes> SecurityTypesField;
		#endregion
		
		/// <summary>
		/// Whether the relationship is a custom relationship.
		/// </summary>
		[DataMember()]
		public System.Nullable<bool> IsCustomRelationship {
			get {
				return this.IsCustomRelationshipField;
			}
			set {
				if ((this.IsCustomRelationshipField.Equals(value) != true)) {
					this.IsCustomRelationshipField = value;
					this.RaisePropertyChanged("IsCustomRelationship");
				}
			}
		}
		
		/// <summary>
		/// Specifies whether the metadata can be changed and whether the managed property value can be changed for a customized solution component.
		/// </summary>
		/// Use the BooleanManagedProperty complex type.
		[DataMember()]
		public BooleanManagedProperty IsCustomizable {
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
		/// True if basis for a solution component is a managed solution.
		/// </summary>
		[DataMember()]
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
		/// Specifies whether this relationships will be exposed for advanced find searches.
		/// </summary>
		[DataMember()]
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
		/// The name of the relationship.
		/// </summary>
		[DataMember()]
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
		
		/// <summary>
		/// Specifies the security type of the relationship.
		/// </summary>
		[DataMember()]
		public System.Nullable<SecurityTypes> SecurityTypes {
			get {
				return this.SecurityTypesField;
			}
			set {
				if ((this.SecurityTypesField.Equals(value) != true)) {
					this.SecurityTypesField = value;
					this.RaisePropertyChanged("SecurityTypes");
				}
			}
		}
	}

	/// The retrieved metadata type that represents a many-to-many relationship.
	[DataContract(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="ManyToManyRelationshipMetadata")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	public class ManyToManyRelationshipMetadata : RelationshipMetadataBase {
		
		#region Fields
		private AssociatedMenuConfiguration Entity1AssociatedMenuConfigurationField;
		private string Entity1IntersectAttributeField;
		private string Entity1LogicalNameField;
		private AssociatedMenuConfiguration Entity2AssociatedMenuConfigurationField;
		private string Entity2IntersectAttributeField;
		private string Entity2LogicalNameField;
		private string IntersectEntityNameField;
		#endregion
		
		/// <summary>
		/// How the entity is displayed.
		/// </summary>
		[DataMember()]
		public AssociatedMenuConfiguration Entity1AssociatedMenuConfiguration {
			get {
				return this.Entity1AssociatedMenuConfigurationField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity1AssociatedMenuConfigurationField, value) != true)) {
					this.Entity1AssociatedMenuConfigurationField = value;
					this.RaisePropertyChanged("Entity1AssociatedMenuConfiguration");
				}
			}
		}
		
		/// <summary>
		/// The entity's intersect attribute.
		/// </summary>
		[DataMember()]
		public string Entity1IntersectAttribute {
			get {
				return this.Entity1IntersectAttributeField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity1IntersectAttributeField, value) != true)) {
					this.Entity1IntersectAttributeField = value;
					this.RaisePropertyChanged("Entity1IntersectAttribute");
				}
			}
		}
		
		/// <summary>
		/// The entity's logical name.
		/// </summary>
		[DataMember()]
		public string Entity1LogicalName {
			get {
				return this.Entity1LogicalNameField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity1LogicalNameField, value) != true)) {
					this.Entity1LogicalNameField = value;
					this.RaisePropertyChanged("Entity1LogicalName");
				}
			}
		}
		
		/// <summary>
		/// How the entity is displayed.
		/// </summary>
		[DataMember()]
		public AssociatedMenuConfiguration Entity2AssociatedMenuConfiguration {
			get {
				return this.Entity2AssociatedMenuConfigurationField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity2AssociatedMenuConfigurationField, value) != true)) {
					this.Entity2AssociatedMenuConfigurationField = value;
					this.RaisePropertyChanged("Entity2AssociatedMenuConfiguration");
				}
			}
		}
		
		/// <summary>
		/// The entity's intersect attribute.
		/// </summary>
		[DataMember()]
		public string Entity2IntersectAttribute {
			get {
				return this.Entity2IntersectAttributeField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity2IntersectAttributeField, value) != true)) {
					this.Entity2IntersectAttributeField = value;
					this.RaisePropertyChanged("Entity2IntersectAttribute");
				}
			}
		}
		
		/// <summary>
		/// The entity's logical name.
		/// </summary>
		[DataMember()]
		public string Entity2LogicalName {
			get {
				return this.Entity2LogicalNameField;
			}
			set {
				if ((object.ReferenceEquals(this.Entity2LogicalNameField, value) != true)) {
					this.Entity2LogicalNameField = value;
					this.RaisePropertyChanged("Entity2LogicalName");
				}
			}
		}
		
		/// <summary>
		/// The name of the entity that the intersect attributes are stored in.
		/// </summary>
		[DataMember()]
		public string IntersectEntityName {
			get {
				return this.IntersectEntityNameField;
			}
			set {
				if ((object.ReferenceEquals(this.IntersectEntityNameField, value) != true)) {
					this.IntersectEntityNameField = value;
					this.RaisePropertyChanged("IntersectEntityName");
				}
			}
		}
	}

	///  Contains settings that specify the display behavior of a related entity in the Microsoft Dynamics CRM Web application.
	[DataContract(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="AssociatedMenuConfiguration")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	public class AssociatedMenuConfiguration : INotifyPropertyChanged {
		
		#region Fields
		private System.Nullable<AssociatedMenuBehavior> BehaviorField;
		private System.Nullable<AssociatedMenuGroup> GroupField;
		private Label LabelField;
		private System.Nullable<int> OrderField;
		#endregion
		
		[DataMember()]
		public System.Nullable<AssociatedMenuBehavior> Behavior {
			get {
				return this.BehaviorField;
			}
			set {
				if ((this.BehaviorField.Equals(value) != true)) {
					this.BehaviorField = value;
					this.RaisePropertyChanged("Behavior");
				}
			}
		}
		
		[DataMember()]
		public System.Nullable<AssociatedMenuGroup> Group {
			get {
				return this.GroupField;
			}
			set {
				if ((this.GroupField.Equals(value) != true)) {
					this.GroupField = value;
					this.RaisePropertyChanged("Group");
				}
			}
		}
		
		/// <summary>
		/// Localized text to display in the label.
		/// </summary>
		[DataMember()]
		public Label Label {
			get {
				return this.LabelField;
			}
			set {
				if ((object.ReferenceEquals(this.LabelField, value) != true)) {
					this.LabelField = value;
					this.RaisePropertyChanged("Label");
				}
			}
		}
		
		/// <summary>
		/// The order to display the label.
		/// </summary>
		[DataMember()]
		public System.Nullable<int> Order {
			get {
				return this.OrderField;
			}
			set {
				if ((this.OrderField.Equals(value) != true)) {
					this.OrderField = value;
					this.RaisePropertyChanged("Order");
				}
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// Metadata for the one-to-many relationship.
	[DataContract(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="OneToManyRelationshipMetadata")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	public class OneToManyRelationshipMetadata : RelationshipMetadataBase {
		
		#region Fields
		private AssociatedMenuConfiguration AssociatedMenuConfigurationField;
		private CascadeConfiguration CascadeConfigurationField;
		private string ReferencedAttributeField;
		private string ReferencedEntityField;
		private string ReferencingAttributeField;
		private string ReferencingEntityField;
		#endregion
		
		/// <summary>
		/// Specifies how the relationship should display related records in the Microsoft Dynamics CRM Web application.
		/// </summary>
		[DataMember()]
		public AssociatedMenuConfiguration AssociatedMenuConfiguration {
			get {
				return this.AssociatedMenuConfigurationField;
			}
			set {
				if ((object.ReferenceEquals(this.AssociatedMenuConfigurationField, value) != true)) {
					this.AssociatedMenuConfigurationField = value;
					this.RaisePropertyChanged("AssociatedMenuConfiguration");
				}
			}
		}
		
		/// <summary>
		/// Specifies how actions should be applied to related records when an action is performed on the referenced entity.
		/// </summary>
		[DataMember()]
		public CascadeConfiguration CascadeConfiguration {
			get {
				return this.CascadeConfigurationField;
			}
			set {
				if ((object.ReferenceEquals(this.CascadeConfigurationField, value) != true)) {
					this.CascadeConfigurationField = value;
					this.RaisePropertyChanged("CascadeConfiguration");
				}
			}
		}
		
		/// <summary>
		/// Specifies the name of the attribute on the referenced entity that is being related.
		/// </summary>
		[DataMember()]
		public string ReferencedAttribute {
			get {
				return this.ReferencedAttributeField;
			}
			set {
				if ((object.ReferenceEquals(this.ReferencedAttributeField, value) != true)) {
					this.ReferencedAttributeField = value;
					this.RaisePropertyChanged("ReferencedAttribute");
				}
			}
		}
		
		/// <summary>
		/// Specifies the logical name of the entity that is being referenced.
		/// </summary>
		[DataMember()]
		public string ReferencedEntity {
			get {
				return this.ReferencedEntityField;
			}
			set {
				if ((object.ReferenceEquals(this.ReferencedEntityField, value) != true)) {
					this.ReferencedEntityField = value;
					this.RaisePropertyChanged("ReferencedEntity");
				}
			}
		}
		
		/// <summary>
		/// Specifies the name of the attribute on the related entity that is being related.
		/// </summary>
		[DataMember()]
		public string ReferencingAttribute {
			get {
				return this.ReferencingAttributeField;
			}
			set {
				if ((object.ReferenceEquals(this.ReferencingAttributeField, value) != true)) {
					this.ReferencingAttributeField = value;
					this.RaisePropertyChanged("ReferencingAttribute");
				}
			}
		}
		
		/// <summary>
		/// Specifies the logical name of the entity that is referencing related entities.
		/// </summary>
		[DataMember()]
		public string ReferencingEntity {
			get {
				return this.ReferencingEntityField;
			}
			set {
				if ((object.ReferenceEquals(this.ReferencingEntityField, value) != true)) {
					this.ReferencingEntityField = value;
					this.RaisePropertyChanged("ReferencingEntity");
				}
			}
		}
	}

	/// Contains settings that specify how actions should cascade across one or more related records. Each type of cascade is specified in the CascadeType enumeration. The message that is included in a request to the SDK determines the type of cascading that takes place.
	[DataContract(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="CascadeConfiguration")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	public class CascadeConfiguration : INotifyPropertyChanged {
		
		#region Fields
		private System.Nullable<CascadeType> AssignField;
		private System.Nullable<CascadeType> DeleteField;
		private System.Nullable<CascadeType> MergeField;
		private System.Nullable<CascadeType> ReparentField;
		private System.Nullable<CascadeType> ShareField;
		private System.Nullable<CascadeType> UnshareField;
		#endregion
		
		/// <summary>
		/// Cascade type for the assign action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Assign {
			get {
				return this.AssignField;
			}
			set {
				if ((this.AssignField.Equals(value) != true)) {
					this.AssignField = value;
					this.RaisePropertyChanged("Assign");
				}
			}
		}
		
		/// <summary>
		/// Cascade type for the delete action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Delete {
			get {
				return this.DeleteField;
			}
			set {
				if ((this.DeleteField.Equals(value) != true)) {
					this.DeleteField = value;
					this.RaisePropertyChanged("Delete");
				}
			}
		}
		
		/// <summary>
		/// Cascade type for the merge action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Merge {
			get {
				return this.MergeField;
			}
			set {
				if ((this.MergeField.Equals(value) != true)) {
					this.MergeField = value;
					this.RaisePropertyChanged("Merge");
				}
			}
		}
		
		/// <summary>
		/// Cascade type for the reparent action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Reparent {
			get {
				return this.ReparentField;
			}
			set {
				if ((this.ReparentField.Equals(value) != true)) {
					this.ReparentField = value;
					this.RaisePropertyChanged("Reparent");
				}
			}
		}
		
		/// <summary>
		/// Cascade type for the share action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Share {
			get {
				return this.ShareField;
			}
			set {
				if ((this.ShareField.Equals(value) != true)) {
					this.ShareField = value;
					this.RaisePropertyChanged("Share");
				}
			}
		}
		
		/// <summary>
		/// Cascade type for the unshare action.
		/// </summary>
		[DataMember()]
		public System.Nullable<CascadeType> Unshare {
			get {
				return this.UnshareField;
			}
			set {
				if ((this.UnshareField.Equals(value) != true)) {
					this.UnshareField = value;
					this.RaisePropertyChanged("Unshare");
				}
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
