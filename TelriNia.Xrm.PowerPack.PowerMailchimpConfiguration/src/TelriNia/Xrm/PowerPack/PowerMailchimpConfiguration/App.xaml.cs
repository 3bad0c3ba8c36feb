/*
 * Starts the configuration screen in two steps. On startup it reads the organization's unique name
 * from the host page and sends an asynchronous WhoAmI request. When the reply arrives, it builds
 * the view model from the returned organization id and that name and shows the view. A failure in
 * either step shows a message box and leaves no view in place.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using TelriNia.Xrm.OrganizationService;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    /// <summary>
    /// The configuration screen's start: the organization's unique name from the host page's CRM context,
    /// its id from CRM (WhoAmI), then the view with its view model.
    /// </summary>
    public partial class App : Application
    {
        private string _organizationName;

        public App()
        {
            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                ScriptObject context = (ScriptObject)HtmlPage.Window.Invoke("GetGlobalContext");
                _organizationName = (string)context.Invoke("getOrgUniqueName");

                IOrganizationService service = ServiceUtility.GetSoapService();
                // The service is passed as the async state so the callback can end the call on the
                // same client that began it.
                service.BeginExecute(new OrganizationRequest() { RequestName = "WhoAmI" }, WhoAmIReceived, service);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PowerMailchimp Configuration", MessageBoxButton.OK);
            }
        }

        private void WhoAmIReceived(IAsyncResult result)
        {
            // The reply arrives off the UI thread, so the work that sets RootVisual is moved onto
            // the dispatcher.
            Deployment.Current.Dispatcher.BeginInvoke(delegate()
            {
                try
                {
                    OrganizationResponse response = ((IOrganizationService)result.AsyncState).EndExecute(result);
                    // An unboxing cast: a reply whose OrganizationId is not a Guid throws here and
                    // ends in the message box below.
                    Guid organizationId = (Guid)response["OrganizationId"];
                    this.RootVisual = new PowerMailchimpConfigurationView(new PowerMailchimpConfigurationViewModel(organizationId.ToString(), _organizationName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "PowerMailchimp Configuration", MessageBoxButton.OK);
                }
            });
        }
    }
}
