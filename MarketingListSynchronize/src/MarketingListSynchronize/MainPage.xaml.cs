/*
 * Drives a one-click synchronization of the open marketing list from a Silverlight control hosted
 * in a CRM form. The constructor reads the server URL and the list id from the host page, then a
 * chain of asynchronous SOAP queries runs: campaigns first, then campaign responses linked to the
 * list, and finally a WCF call that performs the synchronization. Each asynchronous callback hands
 * its next step or its message to the Dispatcher, and the fields below carry state between these
 * steps. Any failure ends the chain with a message in the text block.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Browser;
using TelriNia.Xrm.OrganizationService;
using MarketingListSynchronize.MCIntegrationService;

namespace MarketingListSynchronize
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Filled by OnCampaignsRetrieved; stays empty when no campaign name matches, and is then
        /// passed as an empty string to the WCF call.
        /// </summary>
        private string _sCampaignId = string.Empty;
        /// <summary>
        /// Set by GetMarketingListId; the chain only starts when this is non-empty.
        /// </summary>
        private string _sMarketingListId = "";
        /// <summary>
        /// Host and path part of the WCF address; CallWCFService puts the page's scheme in front of
        /// it.
        /// </summary>
        private string _sServiceUrl = string.Empty;

        /// <summary>
        /// Constuctor.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            // The host page must define getServerUrl, and it is read before any query so that
            // CallWCFService has it by the end of the chain.
            _sServiceUrl = (string)HtmlPage.Window.Invoke("getServerUrl");
            GetMarketingListId();

            if (string.IsNullOrEmpty(_sMarketingListId) == false)
                GetCampaignList();
        }

        private void GetMarketingListId()
        {
            try
            {
                // Reads the record id from the parent CRM form; an exception here, such as no form
                // in the parent, is caught and shown instead of the id.
                _sMarketingListId = (string)HtmlPage.Window.Eval("parent.Xrm.Page.data.entity.getId()");

                // A list that is not saved yet has no id.
                if (string.IsNullOrEmpty(_sMarketingListId))
                    Dispatcher.BeginInvoke(() => ShowMessage("Save the marketing list before synchronizing it."));

            }
            catch (Exception ex)
            {
                // Dispatched, not called directly, so the message is set after construction rather
                // than during it.
                Dispatcher.BeginInvoke(() => ShowMessage("Failed to get current marketing list id with error: " + ex.Message));
            }
        }

        /// <summary>
        /// Hides the progress bar as well, so every message also ends the loading state unless the
        /// caller shows the bar again.
        /// </summary>
        private void ShowMessage(string message)
        {
            LoadingProgressBar.Visibility = Visibility.Collapsed;
            MessageTextBlock.Text = message;
        }

        private void GetCampaignList()
        {
            try
            {
                var service = ServiceUtility.GetSoapService();

                // Reads every campaign with only its name and id; the match is done on the client
                // in OnCampaignsRetrieved.
                QueryExpression query = new QueryExpression
                {
                    EntityName = "campaign",
                    ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "name", "campaignid" } }
                };

                var request = new OrganizationRequest { RequestName = "RetrieveMultiple" };
                request["Query"] = query;


                // The service is passed as the async state so the callback can call EndExecute on
                // the same instance.
                service.BeginExecute(request, OnCampaignsRetrieved, service);
            }
            catch (Exception ex)
            {
                ShowMessage("Error: " + ex.Message);
            }
        }

        private void OnCampaignsRetrieved(IAsyncResult result)
        {
            // Code within try...catch is required for predictable errors.
            try
            {
                // This callback may run off the UI thread, so every UI change below goes through
                // Dispatcher.BeginInvoke.
                IOrganizationService service = (IOrganizationService)result.AsyncState;
                OrganizationResponse response = service.EndExecute(result);
                EntityCollection retrievedCollection = (EntityCollection)response["EntityCollection"];

                // An empty result stops the chain here, so no synchronization runs.
                if (retrievedCollection.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => ShowMessage("No campaign list found."));
                    return;
                }


                foreach (var item in retrievedCollection.Entities)
                {
                    // Case-insensitive by lowering the name; the first match wins and breaks the
                    // loop.
                    if (item.GetAttributeValue<string>("name").ToLower() == "telvimex group")
                    {
                        _sCampaignId = item.GetAttributeValue<Guid>("campaignid").ToString();
                        break;
                    }
                }

                // Runs even when no campaign matched, leaving _sCampaignId empty.
                Dispatcher.BeginInvoke(() => SynchMarketingList(new Guid(_sMarketingListId)));


            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => ShowMessage("Error: " + ex.Message));
            }
        }

        /// <summary>
        /// Builds a query for campaign responses whose leadid links to the entityid of the list
        /// with the given id.
        /// </summary>
        private void SynchMarketingList(Guid marketingListId)
        {
            try
            {
                var query = new QueryExpression();
                query.EntityName = "campaignresponse";
                query.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "name", "campaignresponseid" } };

                var link = new LinkEntity();
                link.LinkFromEntityName = "campaignresponse";
                // Join keys: campaignresponse.leadid to list.entityid.
                link.LinkFromAttributeName = "leadid";
                link.LinkToEntityName = "list";
                link.LinkToAttributeName = "entityid";

                // Link criteria
                var condition = new ConditionExpression();
                // This condition is applied to the main campaignresponse entity through filter,
                // not to the linked list.
                condition.Operator = ConditionOperator.Null;
                // Tests the campaign response's own id for null, through the outer filter set
                // further down.
                condition.AttributeName = "campaignresponseid";

                var listCondition = new ConditionExpression();
                listCondition.Operator = ConditionOperator.Equal;
                listCondition.AttributeName = "entityid";
                // Restricts the linked list rows to the current marketing list.
                listCondition.Values.Add(marketingListId);

                var lfilter = new FilterExpression();
                lfilter.FilterOperator = LogicalOperator.And;
                lfilter.Conditions.Add(listCondition);

                link.LinkCriteria = lfilter;

                query.LinkEntities.Add(link);

                // Where...

                var filter = new FilterExpression();
                filter.FilterOperator = LogicalOperator.And;
                filter.Conditions.Add(condition);
                query.Criteria = filter;

                var request = new OrganizationRequest { RequestName = "RetrieveMultiple" };
                request["Query"] = query;


                var service = ServiceUtility.GetSoapService();
                // A fresh service instance is made here and passed as async state for EndExecute
                // in the callback.
                service.BeginExecute(request, OnCampaignResponsesRetrieved, service);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => ShowMessage("Error: " + ex.Message));
            }
        }

        /// <summary>
        /// Decides whether to call the WCF service from the count of returned responses; a null
        /// result, state or response falls through silently with no message.
        /// </summary>
        private void OnCampaignResponsesRetrieved(IAsyncResult result)
        {
            // Code within try...catch is required for predictable errors.
            try
            {
                if (result != null)
                {
                    if (result.AsyncState != null)
                    {
                        IOrganizationService service = (IOrganizationService)result.AsyncState;
                        OrganizationResponse response = service.EndExecute(result);

                        if (response != null)
                        {
                            EntityCollection retrievedCollection =
                                         (EntityCollection)response["EntityCollection"];

                            // One or more returned responses shows this message and stops; only an
                            // empty or null entity list goes on to CallWCFService.
                            if (retrievedCollection.Entities != null && retrievedCollection.Entities.Count > 0)
                            {
                                Dispatcher.BeginInvoke(() => ShowMessage("No lead found within the campaing response list."));
                                return;
                            }
                            else
                            {
                                Dispatcher.BeginInvoke(() => CallWCFService());
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => ShowMessage("Error : " + ex.Message));
            }
        }

        private void CallWCFService()
        {
            try
            {
                // The scheme of the XAP source decides both the URL prefix and the security mode
                // below.
                string sScheme = Application.Current.Host.Source.Scheme;
                BasicHttpBinding binding = null;
                EndpointAddress endPoint = null;

                Uri wcflocation = new Uri(System.IO.Path.Combine(new string[] { sScheme + "://" + _sServiceUrl }));

                // Plain http uses no security; any other scheme, such as https, uses transport
                // security.
                binding = sScheme == "http" ? new BasicHttpBinding(BasicHttpSecurityMode.None) : new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                endPoint = new EndpointAddress(wcflocation);
                binding.OpenTimeout = new TimeSpan(6, 0, 0); //6 hours
                binding.CloseTimeout = new TimeSpan(6, 0, 0); //6 hours
                binding.ReceiveTimeout = new TimeSpan(6, 0, 0); //6 hours
                binding.SendTimeout = new TimeSpan(6, 0, 0); //6 hours


                MCIntegrationClient mcService = new MCIntegrationClient(binding, endPoint);
                mcService.SynchronizeMarketingListCompleted += new EventHandler<MarketingListSynchronize.MCIntegrationService.SynchronizeMarketingListCompletedEventArgs>(mcIntegrationService_SynchronizeMarketingListCompleted);
                // The marketing list id is parsed back into a Guid here; the completion handler
                // reports the outcome.
                mcService.SynchronizeMarketingListAsync(new Guid(_sMarketingListId), _sCampaignId);

                string sOutput = "Please wait, this process will take some time.";

                // This shows right after the asynchronous call starts, before it completes. The
                // progress bar, which ShowMessage hides, stays visible until the reply.
                Dispatcher.BeginInvoke(() =>
                {
                    ShowMessage(sOutput);
                    LoadingProgressBar.Visibility = Visibility.Visible;
                });
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => ShowMessage(ex.Message));
            }
        }

        /// <summary>
        /// Picks one message in order: a communication error first, then the service's own fault,
        /// and otherwise success.
        /// </summary>
        private void mcIntegrationService_SynchronizeMarketingListCompleted(object sender, MarketingListSynchronize.MCIntegrationService.SynchronizeMarketingListCompletedEventArgs e)
        {
            string sOutput = string.Empty;

            if (e.Error != null)
                sOutput = e.Error.Message;
            else if (e.mcIntegrationFault != null)
                sOutput = e.mcIntegrationFault.Message;
            else
                sOutput = "Process Complete without error.";

            // Clears the progress bar that CallWCFService left visible.
            Dispatcher.BeginInvoke(() => ShowMessage(sOutput));

        }



        #region "Button Events"
        private void btnCloseReport_Click(object sender, RoutedEventArgs e)
        {
            // Calls the host page's closeDialog function; it fails if the page does not define it.
            HtmlPage.Window.Invoke("closeDialog");
        }
        #endregion
    }
}
