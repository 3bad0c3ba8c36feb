namespace CampaignSendNow.CrmSdk {
    using System.Runtime.Serialization;
    using System;
    
    
    [KnownType(typeof(StringAttributeMetadata))]
    [KnownType(typeof(LookupAttributeMetadata))]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [KnownType(typeof(MoneyAttributeMetadata))]
    [KnownType(typeof(IntegerAttributeMetadata))]
    [KnownType(typeof(DecimalAttributeMetadata))]
    [KnownType(typeof(DateTimeAttributeMetadata))]
    [KnownType(typeof(BigIntAttributeMetadata))]
    [KnownType(typeof(DoubleAttributeMetadata))]
    [KnownType(typeof(BooleanAttributeMetadata))]
    [KnownType(typeof(StatusAttributeMetadata))]
    [KnownType(typeof(EnumAttributeMetadata))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [KnownType(typeof(EntityNameAttributeMetadata))]
    [KnownType(typeof(StateAttributeMetadata))]
    [KnownType(typeof(ManagedPropertyAttributeMetadata))]
    [KnownType(typeof(MemoAttributeMetadata))]
    [KnownType(typeof(PicklistAttributeMetadata))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AttributeMetadata : MetadataBase {
        
        private string AttributeOfField;
        
        private System.Nullable<AttributeTypeCode> AttributeTypeField;
        
        private System.Nullable<bool> CanBeSecuredForCreateField;
        
        private System.Nullable<bool> CanBeSecuredForReadField;
        
        private System.Nullable<bool> CanBeSecuredForUpdateField;
        
        private BooleanManagedProperty CanModifyAdditionalSettingsField;
        
        private System.Nullable<int> ColumnNumberField;
        
        private string DeprecatedVersionField;
        
        private Label DescriptionField;
        
        private Label DisplayNameField;
        
        private string EntityLogicalNameField;
        
        private BooleanManagedProperty IsAuditEnabledField;
        
        private System.Nullable<bool> IsCustomAttributeField;
        
        private BooleanManagedProperty IsCustomizableField;
        
        private System.Nullable<bool> IsManagedField;
        
        private System.Nullable<bool> IsPrimaryIdField;
        
        private System.Nullable<bool> IsPrimaryNameField;
        
        private BooleanManagedProperty IsRenameableField;
        
        private System.Nullable<bool> IsSecuredField;
        
        private BooleanManagedProperty IsValidForAdvancedFindField;
        
        private System.Nullable<bool> IsValidForCreateField;
        
        private System.Nullable<bool> IsValidForReadField;
        
        private System.Nullable<bool> IsValidForUpdateField;
        
        private System.Nullable<System.Guid> LinkedAttributeIdField;
        
        private string LogicalNameField;
        
        private AttributeRequiredLevelManagedProperty RequiredLevelField;
        
        private string SchemaNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeOf {
            get {
                return this.AttributeOfField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeOfField, value) != true)) {
                    this.AttributeOfField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4620));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<AttributeTypeCode> AttributeType {
            get {
                return this.AttributeTypeField;
            }
            set {
                if ((this.AttributeTypeField.Equals(value) != true)) {
                    this.AttributeTypeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4643));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CanBeSecuredForCreate {
            get {
                return this.CanBeSecuredForCreateField;
            }
            set {
                if ((this.CanBeSecuredForCreateField.Equals(value) != true)) {
                    this.CanBeSecuredForCreateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4670));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CanBeSecuredForRead {
            get {
                return this.CanBeSecuredForReadField;
            }
            set {
                if ((this.CanBeSecuredForReadField.Equals(value) != true)) {
                    this.CanBeSecuredForReadField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4713));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CanBeSecuredForUpdate {
            get {
                return this.CanBeSecuredForUpdateField;
            }
            set {
                if ((this.CanBeSecuredForUpdateField.Equals(value) != true)) {
                    this.CanBeSecuredForUpdateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4752));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanManagedProperty CanModifyAdditionalSettings {
            get {
                return this.CanModifyAdditionalSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.CanModifyAdditionalSettingsField, value) != true)) {
                    this.CanModifyAdditionalSettingsField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2514));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ColumnNumber {
            get {
                return this.ColumnNumberField;
            }
            set {
                if ((this.ColumnNumberField.Equals(value) != true)) {
                    this.ColumnNumberField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4795));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeprecatedVersion {
            get {
                return this.DeprecatedVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.DeprecatedVersionField, value) != true)) {
                    this.DeprecatedVersionField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4820));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Label Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2606));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Label DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2672));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityLogicalName {
            get {
                return this.EntityLogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityLogicalNameField, value) != true)) {
                    this.EntityLogicalNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1181));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanManagedProperty IsAuditEnabled {
            get {
                return this.IsAuditEnabledField;
            }
            set {
                if ((object.ReferenceEquals(this.IsAuditEnabledField, value) != true)) {
                    this.IsAuditEnabledField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2830));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsCustomAttribute {
            get {
                return this.IsCustomAttributeField;
            }
            set {
                if ((this.IsCustomAttributeField.Equals(value) != true)) {
                    this.IsCustomAttributeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4855));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanManagedProperty IsCustomizable {
            get {
                return this.IsCustomizableField;
            }
            set {
                if ((object.ReferenceEquals(this.IsCustomizableField, value) != true)) {
                    this.IsCustomizableField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(2993));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsManaged {
            get {
                return this.IsManagedField;
            }
            set {
                if ((this.IsManagedField.Equals(value) != true)) {
                    this.IsManagedField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1007));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsPrimaryId {
            get {
                return this.IsPrimaryIdField;
            }
            set {
                if ((this.IsPrimaryIdField.Equals(value) != true)) {
                    this.IsPrimaryIdField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4890));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsPrimaryName {
            get {
                return this.IsPrimaryNameField;
            }
            set {
                if ((this.IsPrimaryNameField.Equals(value) != true)) {
                    this.IsPrimaryNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4913));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanManagedProperty IsRenameable {
            get {
                return this.IsRenameableField;
            }
            set {
                if ((object.ReferenceEquals(this.IsRenameableField, value) != true)) {
                    this.IsRenameableField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(3316));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSecured {
            get {
                return this.IsSecuredField;
            }
            set {
                if ((this.IsSecuredField.Equals(value) != true)) {
                    this.IsSecuredField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4940));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanManagedProperty IsValidForAdvancedFind {
            get {
                return this.IsValidForAdvancedFindField;
            }
            set {
                if ((object.ReferenceEquals(this.IsValidForAdvancedFindField, value) != true)) {
                    this.IsValidForAdvancedFindField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(3341));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsValidForCreate {
            get {
                return this.IsValidForCreateField;
            }
            set {
                if ((this.IsValidForCreateField.Equals(value) != true)) {
                    this.IsValidForCreateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4959));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsValidForRead {
            get {
                return this.IsValidForReadField;
            }
            set {
                if ((this.IsValidForReadField.Equals(value) != true)) {
                    this.IsValidForReadField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(4992));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsValidForUpdate {
            get {
                return this.IsValidForUpdateField;
            }
            set {
                if ((this.IsValidForUpdateField.Equals(value) != true)) {
                    this.IsValidForUpdateField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5021));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LinkedAttributeId {
            get {
                return this.LinkedAttributeIdField;
            }
            set {
                if ((this.LinkedAttributeIdField.Equals(value) != true)) {
                    this.LinkedAttributeIdField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5054));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LogicalNameField, value) != true)) {
                    this.LogicalNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(592));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttributeRequiredLevelManagedProperty RequiredLevel {
            get {
                return this.RequiredLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredLevelField, value) != true)) {
                    this.RequiredLevelField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5089));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(681));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LookupAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LookupAttributeMetadata : AttributeMetadata {
        
        private System.Collections.ObjectModel.ObservableCollection<string> TargetsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Targets {
            get {
                return this.TargetsField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetsField, value) != true)) {
                    this.TargetsField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5116));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StringAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StringAttributeMetadata : AttributeMetadata {
        
        private System.Nullable<StringFormat> FormatField;
        
        private System.Nullable<ImeMode> ImeModeField;
        
        private System.Nullable<int> MaxLengthField;
        
        private string YomiOfField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<StringFormat> Format {
            get {
                return this.FormatField;
            }
            set {
                if ((this.FormatField.Equals(value) != true)) {
                    this.FormatField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5131));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ImeMode> ImeMode {
            get {
                return this.ImeModeField;
            }
            set {
                if ((this.ImeModeField.Equals(value) != true)) {
                    this.ImeModeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5144));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxLength {
            get {
                return this.MaxLengthField;
            }
            set {
                if ((this.MaxLengthField.Equals(value) != true)) {
                    this.MaxLengthField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5159));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YomiOf {
            get {
                return this.YomiOfField;
            }
            set {
                if ((object.ReferenceEquals(this.YomiOfField, value) != true)) {
                    this.YomiOfField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5178));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ManagedPropertyAttributeMetadata : AttributeMetadata {
        
        private string ManagedPropertyLogicalNameField;
        
        private string ParentAttributeNameField;
        
        private System.Nullable<int> ParentComponentTypeField;
        
        private AttributeTypeCode ValueAttributeTypeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedPropertyLogicalName {
            get {
                return this.ManagedPropertyLogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedPropertyLogicalNameField, value) != true)) {
                    this.ManagedPropertyLogicalNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(1087));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentAttributeName {
            get {
                return this.ParentAttributeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentAttributeNameField, value) != true)) {
                    this.ParentAttributeNameField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5191));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ParentComponentType {
            get {
                return this.ParentComponentTypeField;
            }
            set {
                if ((this.ParentComponentTypeField.Equals(value) != true)) {
                    this.ParentComponentTypeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5230));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttributeTypeCode ValueAttributeTypeCode {
            get {
                return this.ValueAttributeTypeCodeField;
            }
            set {
                if ((this.ValueAttributeTypeCodeField.Equals(value) != true)) {
                    this.ValueAttributeTypeCodeField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5269));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegerAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IntegerAttributeMetadata : AttributeMetadata {
        
        private System.Nullable<IntegerFormat> FormatField;
        
        private System.Nullable<int> MaxValueField;
        
        private System.Nullable<int> MinValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<IntegerFormat> Format {
            get {
                return this.FormatField;
            }
            set {
                if ((this.FormatField.Equals(value) != true)) {
                    this.FormatField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5131));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxValue {
            get {
                return this.MaxValueField;
            }
            set {
                if ((this.MaxValueField.Equals(value) != true)) {
                    this.MaxValueField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5314));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MinValue {
            get {
                return this.MinValueField;
            }
            set {
                if ((this.MinValueField.Equals(value) != true)) {
                    this.MinValueField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5331));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [KnownType(typeof(StatusAttributeMetadata))]
    [KnownType(typeof(PicklistAttributeMetadata))]
    [KnownType(typeof(StateAttributeMetadata))]
    [KnownType(typeof(EntityNameAttributeMetadata))]
    public class EnumAttributeMetadata : AttributeMetadata {
        
        private System.Nullable<int> DefaultFormValueField;
        
        private OptionSetMetadata OptionSetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DefaultFormValue {
            get {
                return this.DefaultFormValueField;
            }
            set {
                if ((this.DefaultFormValueField.Equals(value) != true)) {
                    this.DefaultFormValueField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5348));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OptionSetMetadata OptionSet {
            get {
                return this.OptionSetField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionSetField, value) != true)) {
                    this.OptionSetField = value;
                    this.RaisePropertyChanged(A.cfcc3e220362c3999b264080674d15a67.c395faae16830e87aac7437385ec523f7(5381));
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusAttributeMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StatusAttributeMetadata : EnumAttributeMetadata {
    }
}
