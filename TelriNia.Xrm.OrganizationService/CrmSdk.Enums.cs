namespace TelriNia.Xrm.OrganizationService {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="IntegerFormat", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IntegerFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Duration = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeZone = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Language = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locale = 4,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyEvaluationPriority", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ManagedPropertyEvaluationPriority {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Essential = 4,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyOperation", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ManagedPropertyOperation {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateUpdate = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateDelete = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 7,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyType", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ManagedPropertyType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Operation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attribute = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomEvaluator = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OwnershipTypes", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OwnershipTypes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserOwned = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TeamOwned = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessOwned = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganizationOwned = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessParented = 16,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivilegeType", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PrivilegeType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Read = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Write = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Assign = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Share = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Append = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppendTo = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="RibbonLocationFilters", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum RibbonLocationFilters {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Form = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomepageGrid = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubGrid = 4,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RollupType", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RollupType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Related = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 2,
    }
    
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityTypes", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SecurityTypes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Append = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ParentChild = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pointer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inheritance = 8,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StringFormat", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum StringFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextArea = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Url = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TickerSymbol = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhoneticGuide = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VersionNumber = 6,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SubCode", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SubCode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Schedulable = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Committed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uncommitted = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Break = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Holiday = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vacation = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Appointment = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceStartTime = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceServiceRestriction = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceCapacity = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceRestriction = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceCost = 12,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TargetFieldType", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TargetFieldType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidForCreate = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidForUpdate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidForRead = 3,
    }
}
