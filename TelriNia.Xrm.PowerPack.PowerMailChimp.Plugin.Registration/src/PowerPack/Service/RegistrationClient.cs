// The licensing service's WCF contract and its client, as svcutil writes them beside the data
// contracts in Reference.cs. Only the operations RegistrationHandler calls: Retrieve and Save.
// Kept out of the Silverlight configuration screen, whose own IRegistration is another type.
namespace TelriNia.Xrm.PowerPack.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service.IRegistration")]
    public interface IRegistration {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistration/Retrieve", ReplyAction="http://tempuri.org/IRegistration/RetrieveResponse")]
        Data Retrieve(OperationId operationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistration/Save", ReplyAction="http://tempuri.org/IRegistration/SaveResponse")]
        Data Save(OperationId operationId, Data data);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RegistrationClient : System.ServiceModel.ClientBase<IRegistration>, IRegistration {
        
        public RegistrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Data Retrieve(OperationId operationId) {
            return base.Channel.Retrieve(operationId);
        }
        
        public Data Save(OperationId operationId, Data data) {
            return base.Channel.Save(operationId, data);
        }
    }
}
