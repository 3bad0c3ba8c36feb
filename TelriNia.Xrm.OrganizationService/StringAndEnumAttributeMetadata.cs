namespace TelriNia.Xrm.OrganizationService {
    using System.Runtime.Serialization;
    using System;
    
    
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
