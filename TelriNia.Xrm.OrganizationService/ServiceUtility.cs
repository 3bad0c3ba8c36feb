namespace TelriNia.Xrm.OrganizationService {
    using System;
    using System.ServiceModel;
    using System.Windows.Browser;
    
    /// <summary>
    /// The CRM server the page is shown in, read from the host page's CRM context, and the organization
    /// service client on it.
    /// </summary>
    public static class ServiceUtility {
        
        /// <summary>
        /// The CRM server's URL (with the organization, without a trailing "/"), from Xrm.Page.context on a
        /// form or from GetGlobalContext() on a web resource page.
        /// </summary>
        public static Uri GetServerBaseUrl() {
            string serverUrl = (string)GetContext().Invoke("getServerUrl");
            if (serverUrl.EndsWith("/")) {
                serverUrl = serverUrl.Substring(0, serverUrl.Length - 1);
            }
            return new Uri(serverUrl);
        }
        
        /// <summary>
        /// A new client of the server's organization service on each call: callers set its MarketingListId
        /// per query.
        /// </summary>
        public static IOrganizationService GetSoapService() {
            Uri serviceUrl = new Uri(GetServerBaseUrl().ToString().TrimEnd('/') + "/XRMServices/2011/Organization.svc/web");
            BasicHttpBinding binding = new BasicHttpBinding(serviceUrl.Scheme == "https" ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            return new OrganizationServiceClient(binding, new EndpointAddress(serviceUrl));
        }
        
        private static ScriptObject GetContext() {
            ScriptObject xrm = (ScriptObject)HtmlPage.Window.GetProperty("Xrm");
            if (xrm != null) {
                ScriptObject page = (ScriptObject)xrm.GetProperty("Page");
                if (page != null && page.GetProperty("context") != null) {
                    return (ScriptObject)page.GetProperty("context");
                }
            }
            return (ScriptObject)HtmlPage.Window.Invoke("GetGlobalContext");
        }
    }
}
