using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using TelriNia.PowerMailChimp.SL;
using TelriNia.Xrm.OrganizationService;

namespace TemplateList
{
    public partial class PreviewTemplate : Page
    {
        /// <summary>
        /// Only the scheme of the server address is kept, and it is passed to the mailing client
        /// together with the key.
        /// </summary>
        private string urlScheme = string.Empty;      //to hold the server url scheme

        public PreviewTemplate()
        {
            InitializeComponent();

            urlScheme = ServiceUtility.GetServerBaseUrl().Scheme;
            // The template is requested once the CRM lookup below has read the key.
            RetrieveMailChimpKey();
        }

        /// <summary>
        /// this method creates query for retrieving the active system user that holds the key,
        /// as the template list (MainPage) does
        /// </summary>
        void RetrieveMailChimpKey()
        {
            try
            {
                var activeUser = new ConditionExpression { AttributeName = "statecode", Operator = ConditionOperator.Equal };
                activeUser.Values.Add("0");
                // The key is held by the current user.
                var currentUser = new ConditionExpression { AttributeName = "systemuserid", Operator = ConditionOperator.EqualUserId };
                var query = new QueryExpression
                {
                    EntityName = "systemuser",
                    ColumnSet = new ColumnSet
                    {
                        //to retrieve the key, held as the user's last name
                        Columns = new ObservableCollection<string> { "statecode", "lastname" }
                    },
                    Criteria = new FilterExpression { Conditions = new ObservableCollection<ConditionExpression> { activeUser, currentUser } }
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
                MessageBox.Show("exception came" + exc.Message);
            }
        }

        /// <summary>
        /// this is the callback method for retriving the key: the lowercased last name of the current
        /// user, as in MainPage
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
                if (entityCollection.Entities.Count == 0 || !entityCollection.Entities[0].Attributes.ContainsKey("lastname"))
                {
                    // The callback may run off the UI thread, so the dialog is shown through the
                    // dispatcher.
                    base.Dispatcher.BeginInvoke(() => MessageBox.Show("Please update current user with valid Last name"));
                }
                else
                {
                    string key = entityCollection.Entities[0].GetAttributeValue<string>("lastname").ToLower();
                    // The query string is read on the UI thread.
                    base.Dispatcher.BeginInvoke(() => ResultText(key));  //method calling fr displaying the result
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
        /// <param name="key">the key</param>
        void ResultText(string key)
        {
            PowerMailChimp _mailChimp = new PowerMailChimp(key, urlScheme);
            Template_Info_Types_Options _includeOptions = new Template_Info_Types_Options() { };
            // A missing or empty templateid leaves the id at zero; a value that is not a whole
            // number makes Convert.ToInt32 throw.
            string sTemplateId;
            HtmlPage.Document.QueryString.TryGetValue("templateid", out sTemplateId);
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
            // The reply arrives on the request's thread, so it is shown on the UI thread. The
            // indicator starts busy in the XAML and is cleared only when template details arrive;
            // the template's HTML goes to the host page's preview frame.
            this.Dispatcher.BeginInvoke(() =>
            {
                this.LoadingIndicator.IsBusy = false;
                if (oTemplateInfo.Error != null)
                    MessageBox.Show(oTemplateInfo.Error, "Template Preview", MessageBoxButton.OK);
                else
                    HtmlPage.Window.Invoke("SelectedTempPreview", oTemplateInfo.Source);
            });
        }
    }
}
