namespace CampaignSendNow.CrmSdk {
    #region Classes
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(ItemName="KeyValuePairOfstringanyType", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="ErrorDetailCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErrorDetailCollection : System.Collections.ObjectModel.ObservableCollection<KeyValuePair<string, object>> {
        
        public ErrorDetailCollection() {
        }
    }
    #endregion
}
