#pragma warning disable 1591

namespace TelriNia.Xrm.OrganizationService {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts/Services", ConfigurationName="CrmSdk.IOrganizationService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IOrganizationService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Create" +
            "", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Crea" +
            "teResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Crea" +
            "teOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginCreate(TelriNia.Xrm.OrganizationService.Entity entity, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndCreate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieve", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieveOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginRetrieve(string entityName, System.Guid id, TelriNia.Xrm.OrganizationService.ColumnSet columnSet, System.AsyncCallback callback, object asyncState);
        
        TelriNia.Xrm.OrganizationService.Entity EndRetrieve(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Upda" +
            "te", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Upda" +
            "teResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Upda" +
            "teOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginUpdate(TelriNia.Xrm.OrganizationService.Entity entity, System.AsyncCallback callback, object asyncState);
        
        void EndUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Dele" +
            "te", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Dele" +
            "teResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Dele" +
            "teOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginDelete(string entityName, System.Guid id, System.AsyncCallback callback, object asyncState);
        
        void EndDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Exec" +
            "ute", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Exec" +
            "uteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Exec" +
            "uteOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginExecute(TelriNia.Xrm.OrganizationService.OrganizationRequest request, System.AsyncCallback callback, object asyncState);
        
        TelriNia.Xrm.OrganizationService.OrganizationResponse EndExecute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Asso" +
            "ciate", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Asso" +
            "ciateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Asso" +
            "ciateOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginAssociate(string entityName, System.Guid entityId, TelriNia.Xrm.OrganizationService.Relationship relationship, TelriNia.Xrm.OrganizationService.EntityReferenceCollection relatedEntities, System.AsyncCallback callback, object asyncState);
        
        void EndAssociate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Disa" +
            "ssociate", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Disa" +
            "ssociateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Disa" +
            "ssociateOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginDisassociate(string entityName, System.Guid entityId, TelriNia.Xrm.OrganizationService.Relationship relationship, TelriNia.Xrm.OrganizationService.EntityReferenceCollection relatedEntities, System.AsyncCallback callback, object asyncState);
        
        void EndDisassociate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieveMultiple", ReplyAction="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieveMultipleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TelriNia.Xrm.OrganizationService.OrganizationServiceFault), Action="http://schemas.microsoft.com/xrm/2011/Contracts/Services/IOrganizationService/Retr" +
            "ieveMultipleOrganizationServiceFaultFault", Name="OrganizationServiceFault", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
        System.IAsyncResult BeginRetrieveMultiple(TelriNia.Xrm.OrganizationService.QueryBase query, System.AsyncCallback callback, object asyncState);
        
        TelriNia.Xrm.OrganizationService.EntityCollection EndRetrieveMultiple(System.IAsyncResult result);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AccessRights")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum AccessRights : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReadAccess = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WriteAccess = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppendAccess = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppendToAccess = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateAccess = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteAccess = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShareAccess = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignAccess = 524288,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="BulkOperationSource")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum BulkOperationSource : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuickCampaign = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignActivity = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="CascadeType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CascadeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCascade = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cascade = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserOwned = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoveLink = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restrict = 5,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="ConditionOperator")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ConditionOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqual = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThan = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterEqual = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessEqual = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Like = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLike = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotIn = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Between = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotBetween = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotNull = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yesterday = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Today = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tomorrow = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Last7Days = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Next7Days = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastWeek = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisWeek = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextWeek = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastMonth = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisMonth = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextMonth = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnOrBefore = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnOrAfter = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastYear = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisYear = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextYear = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXHours = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXHours = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXDays = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXDays = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXWeeks = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXWeeks = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXMonths = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXMonths = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXYears = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXYears = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualUserId = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqualUserId = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualBusinessId = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqualBusinessId = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChildOf = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mask = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotMask = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasksSelect = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contains = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoesNotContain = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualUserLanguage = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotOn = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OlderThanXMonths = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeginsWith = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoesNotBeginWith = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndsWith = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoesNotEndWith = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisFiscalYear = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisFiscalPeriod = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextFiscalYear = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextFiscalPeriod = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFiscalYear = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFiscalPeriod = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXFiscalYears = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastXFiscalPeriods = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXFiscalYears = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextXFiscalPeriods = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InFiscalYear = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InFiscalPeriod = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InFiscalPeriodAndYear = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InOrBeforeFiscalPeriodAndYear = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InOrAfterFiscalPeriodAndYear = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualUserTeams = 73,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="EntitySource")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EntitySource : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contact = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lead = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="FaultType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum FaultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CrmException = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClrException = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Assertion = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Watson = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="OptionSetType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OptionSetType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picklist = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        State = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="OrderType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OrderType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ascending = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descending = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="AttributeTypeCode")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AttributeTypeCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Decimal = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Double = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integer = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lookup = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Memo = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Owner = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartyList = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picklist = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        State = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uniqueidentifier = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CalendarRules = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Virtual = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BigInt = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManagedProperty = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntityName = 20,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="ImeMode")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ImeMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auto = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inactive = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="DateTimeFormat")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum DateTimeFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateOnly = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateAndTime = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="AssociatedMenuBehavior")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AssociatedMenuBehavior : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseCollectionName = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseLabel = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoNotDisplay = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="AssociatedMenuGroup")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AssociatedMenuGroup : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Details = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sales = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Marketing = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="EntityRole")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EntityRole : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Referencing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Referenced = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="AttributeRequiredLevel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AttributeRequiredLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemRequired = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationRequired = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recommended = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="EntityState")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EntityState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Changed = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="EntityFilters")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum EntityFilters : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entity = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attributes = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Privileges = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Relationships = 8,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="JoinOperator")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum JoinOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inner = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeftOuter = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Natural = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="LogicalOperator")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LogicalOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        And = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Or = 1,
    }
}

#pragma warning restore 1591
