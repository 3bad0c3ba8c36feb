/*
 * Shows the mail-campaign status for one CRM record inside a dialog hosted by a web page. The
 * constructor reads the record id from the host window and queries CRM over SOAP for the matching
 * livredir_campaign row. That row's livredir_campaignid value becomes the key for a PowerMailChimp
 * client, which then requests the campaign list. The handler picks a status message for
 * StatusLabel and hides the loading bar. UI work from callbacks is queued through
 * Dispatcher.BeginInvoke, and the page reports back to the host through the JavaScript functions
 * popupClosed, getResult and CloseButton.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using TelriNia.Xrm.OrganizationService;
using TelriNia.PowerMailChimp.SL;
namespace CampaignStatus
{
    public partial class MainPage : UserControl
    {
        string UriScheme = string.Empty;
        /// <summary>
        /// Holds the value read from the host window; it is both the CRM filter value and the id
        /// passed to the campaign client.
        /// </summary>
        string CampaignId = string.Empty;
        public MainPage()
        {
            InitializeComponent();
            // The host page must set window.DialogArguments before this control loads, because the
            // value is cast straight to string.
            CampaignId = (string)HtmlPage.Window.Eval("window.DialogArguments");
            // Only the URL scheme is kept and handed to the mail client.
            UriScheme = ServiceUtility.GetServerBaseUrl().Scheme;
            // The lookup starts as soon as the page is built, so no user action is needed to begin
            // loading.
            RetrieveCampaignList();

             
        }
        #region Retrieve Campaign List...
        private void RetrieveCampaignList()
        {
            try
            {
                // Matches campaign rows whose livredir_campaignaccountsid equals the dialog's id.
                ConditionExpression condition = new ConditionExpression();
                condition.Operator = ConditionOperator.Equal;
                condition.AttributeName = "livredir_campaignaccountsid";
                condition.Values.Add(CampaignId);

                QueryExpression campaign =
                      new QueryExpression()
                      {
                          EntityName = "livredir_campaign",
                          ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string>(new[] { "livredir_campaignaccountsid", "livredir_campaignid" }) },
                          Criteria = new FilterExpression
                          {
                              Conditions = new ObservableCollection<ConditionExpression>
                             {
                                 condition
                             }
                          }
                      };

                OrganizationRequest orgRequest = new OrganizationRequest()
                {
                    RequestName = "RetrieveMultiple"
                };
                // RetrieveMultiple takes its QueryExpression under the "Query" key.
                orgRequest["Query"] = campaign;

                IOrganizationService soapService = ServiceUtility.GetSoapService();
                // The call is asynchronous; soapService is passed as state, and the delegate
                // finishes the call with EndExecute.
                soapService.BeginExecute(orgRequest,
                        delegate(IAsyncResult asyncResult)
                        {
                            try
                            {
                                OrganizationResponse Response = soapService.EndExecute(asyncResult);
                                EntityCollection campaignRecords = (EntityCollection)Response["EntityCollection"];
                                string campaignAPIKey = string.Empty;
                                string notFoundMessage = "Campaign Id Not Found in xrm!";

                                // A null collection, an empty collection and a first row without
                                // livredir_campaignid all get the same handling: close the popup
                                // with the message, show it, then call getResult.
                                if (campaignRecords != null)
                                {
                                    if (campaignRecords.Entities.Count > 0)
                                    {
                                        // Only the first matching row is used, even if several
                                        // match.
                                        Entity campaignRecord = campaignRecords.Entities[0];
                                        if (campaignRecord.Attributes.ContainsKey("livredir_campaignid"))
                                            campaignAPIKey = campaignRecord.GetAttributeValue<string>("livredir_campaignid").ToLower();
                                        else
                                        {
                                            // These three calls are queued on the UI thread in
                                            // this order, and the return keeps
                                            // FillCampaignAccounts from running with an empty key.
                                            this.Dispatcher.BeginInvoke(() => RunCloseModalPopupEvent(notFoundMessage));
                                            this.Dispatcher.BeginInvoke(() => MessageBox.Show(notFoundMessage, "Error", MessageBoxButton.OK));
                                            this.Dispatcher.BeginInvoke(() => GetResult());
                                            return;
                                        }

                                    }
                                    else
                                    {
                                        this.Dispatcher.BeginInvoke(() => RunCloseModalPopupEvent(notFoundMessage));
                                        this.Dispatcher.BeginInvoke(() => MessageBox.Show(notFoundMessage, "Error", MessageBoxButton.OK));
                                        this.Dispatcher.BeginInvoke(() => GetResult());
                                        return;
                                    }

                                }
                                else
                                {
                                    this.Dispatcher.BeginInvoke(() => RunCloseModalPopupEvent(notFoundMessage));
                                    this.Dispatcher.BeginInvoke(() => MessageBox.Show(notFoundMessage, "Error", MessageBoxButton.OK));
                                    this.Dispatcher.BeginInvoke(() => GetResult());
                                    return;
                                }

                                // Reached only when a key was found.
                                FillCampaignAccounts(campaignAPIKey);


                            }

                            catch (Exception ex)
                            {
                                this.Dispatcher.BeginInvoke(() => MessageBox.Show("Error while showing the list of campaign statistics" + ex.Message, "Error", MessageBoxButton.OK));
                            }
                        }
                    , soapService);
            }
            catch (Exception ex)
            {
                // Catches errors raised while building or starting the request, which run on the
                // calling thread, so the message box is shown directly.
                MessageBox.Show("Error while showing the list of campaign statistics" + ex.Message);
            }

        }

        void FillCampaignAccounts(string campaignAPIKey)
        {

            // The client gets the key and the scheme saved in the constructor.
            PowerMailChimp client = new PowerMailChimp(campaignAPIKey, UriScheme);
            Dispatcher.BeginInvoke(() => client.Campaigns(this.CampaignId));
            client.evtListCampaigns += new PowerMailChimp.dlgListCampaigns(client_evtListCampaigns);
        }

        /// <summary>
        /// Runs when the client reports the campaign list; a non-blank Error closes the popup with
        /// that text and shows it.
        /// </summary>
        void client_evtListCampaigns(CampaignList objCampaignList)
        {
            string status = string.Empty;
            if (!string.IsNullOrWhiteSpace(objCampaignList.Error))
            {
                this.Dispatcher.BeginInvoke(() => RunCloseModalPopupEvent(objCampaignList.Error));
                this.Dispatcher.BeginInvoke(() => MessageBox.Show(objCampaignList.Error, "Oops!", MessageBoxButton.OK));
                this.Dispatcher.BeginInvoke(() => GetResult());
            }
            else
            {
                // The loop leaves status set to the last campaign in Data; with no campaigns it
                // stays empty.
                if (objCampaignList != null)
                    if (objCampaignList.Total > 0)
                        foreach (var campaign in objCampaignList.Data)
                            status = campaign.Status;

                // The enum name gives "save", so a status of " Save " trims and lowercases to a
                // match; an empty status falls to the other branch.
                if (status.Trim().ToLower().Equals(Campaign_Status.save.ToString()))
                {
                    // A draft campaign (status save) has no report yet, so the host's CloseButton
                    // is called before the explanation is shown.
                    this.Dispatcher.BeginInvoke(() => ShowCloseButton());
                    this.Dispatcher.BeginInvoke(() => ShowErrorMsgForDraftMail());
                    this.Dispatcher.BeginInvoke(() => LoadingBar.Visibility = Visibility.Collapsed);

                }
                else
                {
                    // Every status other than save, including an empty one, shows the fetch
                    // failure text.
                    this.Dispatcher.BeginInvoke(() => ShowErrorMsg());
                    this.Dispatcher.BeginInvoke(() => LoadingBar.Visibility = Visibility.Collapsed);
                }

                // Both branches end by calling popupClosed with an empty message.
                this.Dispatcher.BeginInvoke(() => RunCloseModalPopupEvent(string.Empty));

            }
        }
        #endregion

        #region Raise Custome events
        /// <summary>
        /// Calls the host page's popupClosed function with the message text, which is empty when no
        /// error occurred.
        /// </summary>
        void RunCloseModalPopupEvent(string message)
        {
            HtmlPage.Window.Invoke("popupClosed", message);
        }

        /// <summary>
        /// The button and GetResult call the same host function, getResult.
        /// </summary>
        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            HtmlPage.Window.Invoke("getResult");


        }

        private void GetResult()
        {
            HtmlPage.Window.Invoke("getResult");
        }

        /// <summary>
        /// Calls the host page's CloseButton function.
        /// </summary>
        private void ShowCloseButton()
        {
             HtmlPage.Window.Invoke("CloseButton");
        }

        #endregion

        /// <summary>
        /// Sets the text shown in StatusLabel for any status other than save.
        /// </summary>
        private void ShowErrorMsg()
        {
            StatusLabel.Content = "Unable to Fetch Campaign Archive";
        }

        /// <summary>
        /// Sets the StatusLabel text for a campaign whose status is save.
        /// </summary>
        private void ShowErrorMsgForDraftMail()
        {
            StatusLabel.Content = "The report for this campaign does not exist on mailchimp since the email has not been sent yet";
        }

    }
}
