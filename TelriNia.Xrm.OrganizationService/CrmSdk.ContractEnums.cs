namespace TelriNia.Xrm.OrganizationService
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

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://schemas.microsoft.com/crm/2011/Contracts", Name = "SearchDirection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SearchDirection : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute]
        Forward = 0,
        [System.Runtime.Serialization.EnumMemberAttribute]
        Backward = 1,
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
