namespace CampaignSendNow.CrmSdk
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "PrivilegeDepth")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PrivilegeDepth : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Basic = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Local = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Deep = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Global = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/xrm/2011/Metadata", Name = "PrivilegeType")]
    public enum PrivilegeType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Create = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Read = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Write = 3,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Delete = 4,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Assign = 5,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Share = 6,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Append = 7,
        [System.Runtime.Serialization.EnumMemberAttribute]
        AppendTo = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "PropagationOwnershipOptions")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PropagationOwnershipOptions : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Caller = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ListMemberOwner = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "RollupType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RollupType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Related = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Extended = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "SearchDirection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SearchDirection : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Forward = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Backward = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/xrm/2011/Metadata", Name = "SecurityTypes")]
    [System.FlagsAttribute]
    public enum SecurityTypes : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Append = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ParentChild = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Pointer = 4,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Inheritance = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/xrm/2011/Metadata", Name = "StringFormat")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum StringFormat : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Email = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Text = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        TextArea = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Url = 3,
        [System.Runtime.Serialization.EnumMemberAttribute]
        TickerSymbol = 4,
        [System.Runtime.Serialization.EnumMemberAttribute]
        PhoneticGuide = 5,
        [System.Runtime.Serialization.EnumMemberAttribute]
        VersionNumber = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "SubCode")]
    public enum SubCode : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Unspecified = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Schedulable = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Committed = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Uncommitted = 3,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Break = 4,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Holiday = 5,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Vacation = 6,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Appointment = 7,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ResourceStartTime = 8,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ResourceServiceRestriction = 9,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ResourceCapacity = 10,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ServiceRestriction = 11,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ServiceCost = 12,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "TargetFieldType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TargetFieldType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        All = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ValidForCreate = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ValidForUpdate = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        ValidForRead = 3,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "TimeCode")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TimeCode : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Available = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Busy = 1,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Unavailable = 2,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Filter = 3,
    }
}
