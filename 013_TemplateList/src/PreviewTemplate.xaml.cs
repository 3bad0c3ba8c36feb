using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using TelriNia.PowerMailChimp.SL;
using TelriNia.Xrm.OrganizationService;
using System.Text;

namespace TemplateList
{
    public partial class PreviewTemplate : Page
    {
        /// <summary>
        /// Only the scheme of the server address is kept, and it is passed to the mailing client
        /// together with the organization name.
        /// </summary>
        private string baseUrl = string.Empty;      //to hold the server url scheme
        private string organizationName = "SAMPLE_ORG";  //to hold the organization name

        public PreviewTemplate()
        {
            InitializeComponent();

            baseUrl = ServiceUtility.GetServerBaseUrl().Scheme;
            // The template is requested for the fixed organization name straight away; the CRM
            // lookup below is not called from here.
            ResultText(organizationName);
        }

        /// <summary>
        /// this method creates query for retrieving organization details from CRM
        /// </summary>
        void GetOrganizationDetails()
        {
            try
            {
                var query = new QueryExpression
                {
                    EntityName = "organization",
                    ColumnSet = new ColumnSet
                    {
                        //to retrieve organization name from CRM 
                        Columns = new ObservableCollection<string> { "name", "friendlyname" }
                    }
                };
                var request = new OrganizationRequest
                {
                    ////creating organizationrequest for executing query
                    RequestName = "RetrieveMultiple"
                };
                //adding parameters to organizationrequest
                request["Query"] = query;
                //retrieving 'service' object
                var service = ServiceUtility.GetSoapService();
                //Executes the request asynchronously
                service.BeginExecute(request, ExecuteResponse, service);
            }
            catch (Exception exc)
            {
                // The result of the dialog is never read; the box only reports the failure.
                MessageBoxResult result = MessageBox.Show("exception came" + exc.Message);
            }
        }

        /// <summary>
        /// this is the callback method for retriving organization details
        /// </summary>
        /// <param name="result"></param>
        void ExecuteResponse(IAsyncResult result)
        {
            try
            {
                // The service passed as async state in BeginExecute is read back here to end the
                // call, so the state argument must stay the service.
                var response = ((IOrganizationService)result.AsyncState)
                                    .EndExecute(result); //ending asynch response and retrieving the result
                //getting organizationResponse entities
                var entityCollection = (EntityCollection)response["EntityCollection"];
                StringBuilder sb = new StringBuilder();
                if (entityCollection.Entities.Count == 0)
                {
                    sb.AppendLine("No organization found.");
                    // The callback may run off the UI thread, so the dialog is shown through the
                    // dispatcher.
                    base.Dispatcher.BeginInvoke(() => MessageBox.Show("No organization found."));
                }
                else
                {
                    foreach (var entity in entityCollection.Entities)
                    {
                        //compares retrieved organization name with current Organization name
                        if (entity.GetAttributeValue<string>("name").ToLower() == "sample_org")
                        {
                            //store retrieved organization name in sb
                            sb.AppendLine(entity.GetAttributeValue<string>("friendlyname"));
                            // Only the first organization whose name matches is used.
                            break;
                        }
                    }
                    ResultText(sb.ToString());  //method calling fr displaying the result
                }
            }
            catch (Exception exc)
            {
                base.Dispatcher.BeginInvoke(() => MessageBox.Show("exception came" + exc.Message));
            }
        }

        /// <summary>
        /// this method is for displaying the result
        /// </summary>
        /// <param name="organizationName"></param>
        void ResultText(string organizationName)
        {
            PowerMailChimp _mailChimp = new PowerMailChimp(organizationName.ToString(), baseUrl);
            Template_Info_Types_Options _includeOptions = new Template_Info_Types_Options() { };
            // A missing or empty templateid leaves the id at zero; a value that is not a whole
            // number makes Convert.ToInt32 throw.
            string sTemplateId = HtmlPage.Document.QueryString["templateid"];
            //set default is Zero
            int nTemplateID = 0;
            if (!string.IsNullOrEmpty(sTemplateId))
                nTemplateID = Convert.ToInt32(sTemplateId);

            // The request is queued on the dispatcher, so it runs after the handler below has been
            // attached and a reply cannot be missed.
            this.Dispatcher.BeginInvoke(() => _mailChimp.GetTemplateInfo(nTemplateID, _includeOptions));

            _mailChimp.evtListTemplateInfo += new PowerMailChimp.dlgListTemplateInfo(_mailChimp_evtListTemplateInfo);
        }

        void _mailChimp_evtListTemplateInfo(TemplateInfo oTemplateInfo)
        {
            // The indicator starts busy in the XAML and is cleared only when template details
            // arrive.
            this.LoadingIndicator.IsBusy = false;
        }
    }
}
