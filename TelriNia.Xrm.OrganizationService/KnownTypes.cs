/*
 * Each of these empty data contracts is a node in a type tree whose roots are the proxy's own base
 * contracts, so the serializer can map the type name a reply gives to a class. The lookup matches
 * the Name and Namespace on each attribute, not the C# class name, so those two must stay as the
 * service writes them. With no data members of their own, any elements a reply gives for these
 * types are dropped on reading, and sending one would carry only its base contracts' members.
 */
namespace TelriNia.Xrm.OrganizationService {
    // The data contracts that the service's replies and the proxy's KnownType lists name and that no
    // caller reads: each carries its contract name and base type only, so a reply that holds one
    // (a RetrieveEntity reply holds every kind of attribute metadata) deserializes.
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="OptionSetMetadataBase")]
    public class OptionSetMetadataBase : MetadataBase {
    }
    
    /// <summary>
    /// OptionSetMetadata and BooleanOptionSetMetadata both derive from OptionSetMetadataBase, so a
    /// slot typed as the base can hold either; the serializer picks the subclass from the type name
    /// in the reply.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="OptionSetMetadata")]
    public class OptionSetMetadata : OptionSetMetadataBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="BooleanOptionSetMetadata")]
    public class BooleanOptionSetMetadata : OptionSetMetadataBase {
    }
    
    /// <summary>
    /// OptionMetadata is the base of the state and status option contracts below, which a reply can
    /// send wherever an option is expected.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="OptionMetadata")]
    public class OptionMetadata : MetadataBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="StateOptionMetadata")]
    public class StateOptionMetadata : OptionMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="StatusOptionMetadata")]
    public class StatusOptionMetadata : OptionMetadata {
    }
    
    /// <summary>
    /// The picklist, state and entity-name kinds share EnumAttributeMetadata as their base, while
    /// the money, memo and big-integer kinds below extend AttributeMetadata directly.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="PicklistAttributeMetadata")]
    public class PicklistAttributeMetadata : EnumAttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="StateAttributeMetadata")]
    public class StateAttributeMetadata : EnumAttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="EntityNameAttributeMetadata")]
    public class EntityNameAttributeMetadata : EnumAttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="MoneyAttributeMetadata")]
    public class MoneyAttributeMetadata : AttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="MemoAttributeMetadata")]
    public class MemoAttributeMetadata : AttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="BigIntAttributeMetadata")]
    public class BigIntAttributeMetadata : AttributeMetadata {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="ManagedPropertyMetadata")]
    public class ManagedPropertyMetadata : MetadataBase {
    }
    
    /// <summary>
    /// SecurityPrivilegeMetadata, and every contract below that names no base, derives from no
    /// other contract, so each is read as a bare element and nothing inside it is kept.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Metadata", Name="SecurityPrivilegeMetadata")]
    public class SecurityPrivilegeMetadata {
    }
    
    /// <summary>
    /// QueryByAttribute sits in the xrm Contracts namespace beside the proxy's other queries and
    /// derives from QueryBase, so a slot typed as QueryBase may hold it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="QueryByAttribute")]
    public class QueryByAttribute : QueryBase {
    }
    
    /// <summary>
    /// From here the namespace is crm/2011/Contracts rather than xrm/2011/Contracts; a contract
    /// placed under the wrong one of the two would not be matched.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ComponentDetail")]
    public class ComponentDetail {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AppointmentProposal")]
    public class AppointmentProposal {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ErrorInfo")]
    public class ErrorInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ValidationResult")]
    public class ValidationResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AuditDetailCollection")]
    public class AuditDetailCollection {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AuditPartitionDetailCollection")]
    public class AuditPartitionDetailCollection {
    }
    
    /// <summary>
    /// The three audit detail kinds extend AuditDetail, so an audit reply can carry any of them
    /// where an AuditDetail is expected.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AttributeAuditDetail")]
    public class AttributeAuditDetail : AuditDetail {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="RelationshipAuditDetail")]
    public class RelationshipAuditDetail : AuditDetail {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ShareAuditDetail")]
    public class ShareAuditDetail : AuditDetail {
    }
}
