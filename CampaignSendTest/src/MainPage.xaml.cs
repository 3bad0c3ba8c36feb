/*
 * Runs a Silverlight dialog that sends a test of one MailChimp campaign. The constructor reads a
 * campaign id from the host page, takes the server scheme and starts an asynchronous SOAP query
 * that sets OrgName. A send-test click looks the campaign up through PowerMailChimp, and the first
 * result goes to LoadTest, which checks the status and up to three comma-separated recipients. A
 * campaign with status "schedule" is unscheduled first, test-sent from the unschedule callback,
 * then scheduled again at its saved send time; any other allowed status is test-sent directly.
 * Each asynchronous step continues in an event handler, returns to the UI thread through
 * Dispatcher.BeginInvoke and shares its state through the fields below.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Browser;
using System.Text;
using System.Text.RegularExpressions;

using TelriNia.PowerMailChimp.SL;
using TelriNia.Xrm.OrganizationService;

namespace CampaignSendTest
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Replaced by a new instance at the listing, the send after unscheduling and each
        /// rescheduling, so each handler is attached to the instance whose call it answers.
        /// </summary>
        PowerMailChimp m_MailChimpConnector;
        /// <summary>
        /// Filled by LoadTest with trimmed, validated recipients and read again by the unschedule
        /// callback for the delayed test send.
        /// </summary>
        List<string> m_EmailAddresses;
        /// <summary>
        /// First campaign returned by the listing; LoadTest reads its Status and SendTime.
        /// </summary>
        CampaignData m_CampaignData;

        string m_sScheme = string.Empty;
        /// <summary>
        /// Stays empty until AsyncCallback finds the matching organization record.
        /// </summary>
        String OrgName = "";
        String CampaignId = "";

        /// <summary>
        /// Status of the listed campaign; LoadTest refuses "sent" and "sending".
        /// </summary>
        string m_StatusCampaign = String.Empty;
        string m_TypeCampaign = String.Empty;
        /// <summary>
        /// Send time saved before unscheduling, so the campaign can be scheduled again at the same
        /// time after the test.
        /// </summary>
        string m_strOldScheduleTime = string.Empty;
        bool m_bSent = false;
        /// <summary>
        /// True while the campaign has been unscheduled for the test; finishOff uses it to choose
        /// between finishing and rescheduling.
        /// </summary>
        bool m_bUnscheduled = false;

        /// <summary>
        /// The order matters only in part: CampaignId and the scheme are set synchronously, while
        /// GetOrganizationName returns at once and OrgName is filled later on the service callback.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            //get the api key
            CheckDatabaseForAPIKey();

            //get the server scheme 
            m_sScheme = ServiceUtility.GetServerBaseUrl().Scheme;

            GetOrganizationName();
        }

        /// <summary>
        /// Enables or disables both buttons together.
        /// </summary>
        private void LoadMailChimpButton(bool status)
        {
            btnCancelSend.IsEnabled = status;
            btnSendTest.IsEnabled = status;
        }

        /// <summary>
        /// Requests only uniquename and name from every organization record and passes the service
        /// itself as the async state, so AsyncCallback can call EndExecute on the same instance.
        /// Errors while building or starting the call are shown directly because this runs in the
        /// constructor on the UI thread.
        /// </summary>
        private void GetOrganizationName()
        {
            try
            {
                //setup base query
                QueryExpression query = new QueryExpression();
                query.EntityName = "organization";
                ColumnSet columns = new ColumnSet();
                columns.Columns = new System.Collections.ObjectModel.ObservableCollection<string>(new string[] { "uniquename", "name" });
                query.ColumnSet = columns;

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = "RetrieveMultiple";
                request["Query"] = query;

                IOrganizationService xrm = ServiceUtility.GetSoapService();

                xrm.BeginExecute(request, AsyncCallback, xrm);
            }
            catch (Exception ex)
            {
                string error = "GetOrganizationName: " + ex.Message;
                string errMsg = BuildErrorMessage(error);
                ShowMessage(errMsg, false);
            }
        }

        /// <summary>
        /// Runs on the service's callback thread, so every UI change here goes through
        /// Dispatcher.BeginInvoke. An empty result, or no record with the matching unique name,
        /// shows an error and hides the send button.
        /// </summary>
        private void AsyncCallback(IAsyncResult iar)
        {
            try
            {
                OrganizationResponse response = ((IOrganizationService)iar.AsyncState).EndExecute(iar);
                EntityCollection result = (EntityCollection)response["EntityCollection"];
                System.Text.StringBuilder str = new System.Text.StringBuilder();

                if (result.Entities.Count == 0)
                {
                    string error = "No organization records returned";
                    string errMsg = BuildErrorMessage(error);
                    Dispatcher.BeginInvoke(() => { ShowMessage(errMsg, false); btnSendTest.Visibility = System.Windows.Visibility.Collapsed; });
                    return;
                }

                foreach (Entity organization in result.Entities)
                {
                    // Lowercasing makes the match case-insensitive, so "Organization" matches too;
                    // the loop stops at the first match.
                    if (organization.GetAttributeValue<string>("uniquename").ToLower() == "organization")
                    {
                        // AppendLine adds Environment.NewLine, so a name "Sales" gives OrgName
                        // "Sales" followed by a line break; with no match the builder stays empty.
                        str.AppendLine(organization.GetAttributeValue<string>("name"));
                        break;
                    }
                }

                OrgName = str.ToString();
                // Catches records returned without a matching unique name, which leave OrgName
                // empty.
                if (string.IsNullOrWhiteSpace(OrgName))
                {
                    string error = "No organization records returned";
                    string errMsg = BuildErrorMessage(error);
                    Dispatcher.BeginInvoke(() => { ShowMessage(errMsg, false); btnSendTest.Visibility = System.Windows.Visibility.Collapsed; });
                    return;
                }                
                
            }
            catch (Exception ex)
            {
                string error = "GetOrganizationName: " + ex.Message;
                string errMsg = BuildErrorMessage(error);
                Dispatcher.BeginInvoke(() => ShowMessage(errMsg, false));
            }
        }

        /// <summary>
        /// Called from the constructor on the UI thread, so the error is shown without a
        /// dispatcher.
        /// </summary>
        private void CheckDatabaseForAPIKey()
        {
            try
            {
                // Reads the campaign id from SdkCustomData.apiKey on the parent window's location.
                // If it is missing or the evaluation throws, the error is shown and CampaignId
                // stays empty, which LoadTest then reports.
                CampaignId = (string)HtmlPage.Window.Eval("window.parent.location.SdkCustomData.apiKey");
            }
            catch (Exception ex)
            {
                string error = "CheckDatabaseForAPIKey: " + ex.Message;
                string errMsg = BuildErrorMessage(error);
                ShowMessage(errMsg, false);
            }
        }

        /// <summary>
        /// Wraps the text in a fixed prefix: "X" becomes the prefix line, then "Error:", then "X",
        /// each on its own line.
        /// </summary>
        private string BuildErrorMessage(string error)
        {
            return ("Exception. Please contact your administrator regarding the error below." + System.Environment.NewLine + "Error: " + System.Environment.NewLine + error);
        }        

        /// <summary>
        /// BeginInvoke only queues the listing call, and this runs from the click handler on the UI
        /// thread, so the handler attached after it is in place before Campaigns runs.
        /// </summary>
        private void CheckAllCampaigns(string strOrgName)
        {
            m_MailChimpConnector = new PowerMailChimp(strOrgName, m_sScheme);
            Dispatcher.BeginInvoke(()=> m_MailChimpConnector.Campaigns(CampaignId));
            // Attach the event handler.
            m_MailChimpConnector.evtListCampaigns += new PowerMailChimp.dlgListCampaigns(m_MailChimpConnector_evtListCampaigns);
        }

        /// <summary>
        /// A non-empty Error shows the message and hides the send button, so the test cannot be
        /// started again from this dialog.
        /// </summary>
        private void m_MailChimpConnector_evtListCampaigns(CampaignList e)
        {
            if (string.IsNullOrWhiteSpace(e.Error) == true)
            {
                Dispatcher.BeginInvoke(() => LoadIfCampaignInList(e));
            }
            else
            {
                string errMsg = BuildErrorMessage(e.Error);
                Dispatcher.BeginInvoke(() => { ShowMessage(errMsg, false); btnSendTest.Visibility = System.Windows.Visibility.Collapsed; });
            }

        }
        /// <summary>
        /// Uses only the first campaign in Data, storing its status, type and data before LoadTest
        /// reads them.
        /// </summary>
        private void LoadIfCampaignInList(CampaignList e)
        {
            if (e.Data != null && e.Data.Count > 0)
            {
                m_StatusCampaign = e.Data[0].Status;
                m_TypeCampaign = e.Data[0].Type;
                m_CampaignData = e.Data[0];

                LoadTest(OrgName);
            }
            else
            {
                ShowMessage(BuildErrorMessage("No MailChimp campaign found for this campaign id."), false);
            }
        }

        /// <summary>
        /// Leaves closing to the host page's cancelclicked script function.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            HtmlPage.Window.Invoke("cancelclicked");
        }

        /// <summary>
        /// Empty recipient text stops here; otherwise the message is cleared and the progress bar
        /// shown while the lookup runs.
        /// </summary>
        private void btnSendTest_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtRecipients.Text))
            {
                ShowMessage("", true);
                CheckAllCampaigns(OrgName);
            }            
            else
            {
                string errMsg = "No test email accounts entered.";
                ShowMessage(errMsg, false);
            }
        }

        /// <summary>
        /// Checks run in order: campaign id present, status allowed, recipient count, then each
        /// address format; the first failure shows a message and returns before any MailChimp call.
        /// </summary>
        private void LoadTest(string strOrgName)
        {
            PowerMailChimp mailChimpConnector = new PowerMailChimp(strOrgName, m_sScheme);
            // The campaign id read from the host page is the id given to every campaign call
            // below.
            string strCampaignID = CampaignId;
            string strError;

            if (string.IsNullOrEmpty(strCampaignID))
            {
                strError = "CheckDatabaseForAPIKey: ";
                string errMsg = BuildErrorMessage(strError);
                ShowMessage(errMsg, false);
                return;
            }

            // Refuses only a status equal to "sent" or "sending"; an empty status or any other
            // value, such as "schedule", passes.
            if (!(string.IsNullOrEmpty(m_StatusCampaign) || (m_StatusCampaign != Campaign_Status.sending.ToString() && m_StatusCampaign != Campaign_Status.sent.ToString())))
            {
                if (m_StatusCampaign == Campaign_Status.sent.ToString())
                {
                    strError = "Campaign must be sent one time. It has already been sent.";
                    string errMsg = BuildErrorMessage(strError);
                    ShowMessage(errMsg, false);
                    
                }
                else
                {
                    strError = "Email has been scheduled for a time that has already passed or the email is in the process of sending. Please create a new email to send a test.";
                    string errMsg = BuildErrorMessage(strError);
                    ShowMessage(errMsg, false);
                }                
                return;
            }

            m_EmailAddresses = new List<string>();
            string strRecipientsList = this.txtRecipients.Text;

            //add each comma delimited email to the list
            string[] arrRecipients = strRecipientsList.Split(',');

            if (arrRecipients.Length == 0)
            {
                strError = "Error splitting recipient list.";
                ShowMessage(strError, false);
                return;
            }

            if (arrRecipients.Length > 3)
            {
                strError = "\r\n\r\nYou may only \r\ntest a maximum of three\r\nrecipients.\r\nPlease try again.";

                ShowMessage(strError, false);
                return;
            }

            // An empty element, as between ",,", fails the format check, so nothing is sent unless
            // every address is valid.
            foreach (string str in arrRecipients)
            {
                string strEmailAddress = str;
                strEmailAddress = strEmailAddress.Trim();

                if (ValidateEmail(strEmailAddress))
                {
                    m_EmailAddresses.Add(strEmailAddress);
                }
                else
                {
                    strError = "One of the email addresses has an invalid format:\r\n" +
                               strEmailAddress +
                               "\r\nPlease check it and remove or correct and try again.";
                    ShowMessage(strError, false);
                    return;
                }
            }

            try //beginning check to see if campaign has already been scheduled
            {
                // A scheduled campaign is unscheduled first; the test send then happens in
                // m_MailChimpConnector_evtListCampaignUnSchedule instead of here.
                if (m_CampaignData.Status == Campaign_Status.schedule.ToString())
                {                
                                      
                    m_strOldScheduleTime = m_CampaignData.SendTime; //gets the old time that the campaign was set to be sent at.
                    m_bUnscheduled = true;                    
                    // As in CheckAllCampaigns, the queued call runs after the handler below is
                    // attached.
                    Dispatcher.BeginInvoke(() => mailChimpConnector.CampaignUnSchedule(strCampaignID));
                    mailChimpConnector.evtListCampaignUnSchedule +=new PowerMailChimp.dlgListCampaignUnSchedule(m_MailChimpConnector_evtListCampaignUnSchedule);

                }
                else
                {
                    m_bUnscheduled = false;
                    Dispatcher.BeginInvoke(() => mailChimpConnector.CampaignSendTest(strCampaignID, m_EmailAddresses));
                    mailChimpConnector.evtListCampaignSendTest +=new PowerMailChimp.dlgListCampaignSendTest(m_MailChimpConnector_evtListCampaignSendTest);
                }                  
            }
            catch (Exception ex)
            {
                strError = "LoadTest" + ex.Message;
                string errMsg = BuildErrorMessage(strError);
                ShowMessage(errMsg, false);
                return;
            }
        }

        /// <summary>
        /// On success, sends the test on a fresh connector with CampaignId and the recipients saved
        /// by LoadTest; on failure it only shows the message and sends nothing.
        /// </summary>
        private void m_MailChimpConnector_evtListCampaignUnSchedule(CampaignResult e)
        {
            try
            {
                if (e.Success == true)
                {
                    m_MailChimpConnector = new PowerMailChimp(OrgName, m_sScheme);
                    Dispatcher.BeginInvoke(() => m_MailChimpConnector.CampaignSendTest(CampaignId, m_EmailAddresses));
                    m_MailChimpConnector.evtListCampaignSendTest += new PowerMailChimp.dlgListCampaignSendTest(m_MailChimpConnector_evtListCampaignSendTest);
                }
                else
                {
                    string errMsg = "Unexpected issue.  Unsuccessful unscheduling of your email.  " + e.Message;
                    string error = BuildErrorMessage(errMsg);
                    Dispatcher.BeginInvoke(() => ShowMessage(error, false));
                    return;
                }
            }
            catch (Exception)
            {
                string errMsg = "Unexpected issue.  Unsuccessful unscheduling of your email.  " + e.Message;
                string error = BuildErrorMessage(errMsg);
                Dispatcher.BeginInvoke(() => ShowMessage(error, false));
            }
        }

        /// <summary>
        /// Returns IsValidEmailFormat's result unchanged.
        /// </summary>
        private Boolean ValidateEmail(string strEmailAddress)
        {
            if (IsValidEmailFormat(strEmailAddress))
                return true;
            else
                return false;
        }

        private bool IsValidEmailFormat(string strEmailAddress)
        {
            string strRegex = "^(([^<>()[\\]\\\\.,;:\\s@\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\"]+)*)|(\".+\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
            Regex re = new Regex(strRegex);
            if (re.IsMatch(strEmailAddress))
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// Moves the send result onto the UI thread before finishOff touches controls.
        /// </summary>
        private void m_MailChimpConnector_evtListCampaignSendTest(CampaignResult e)
        {
            Dispatcher.BeginInvoke(() => this.finishOff(e));
        }

        /// <summary>
        /// Success without unscheduling ends the flow, success after unscheduling starts the
        /// reschedule, and failure shows the error and restores any removed schedule.
        /// </summary>
        private void finishOff(CampaignResult e)
        {
            try
            {
                if (e.Success == true)
                {
                    // If the campaign was never unscheduled, the test send is the last step.
                    // Otherwise success is shown only after the reschedule succeeds, in
                    // finishOffAfterReschedule.
                    if (m_bUnscheduled == false)
                    {
                        m_bSent = true;
                        string strMessage = "\r\n\r\nSuccessfully deployed your test\r\nemail!\r\nYou now may close this window.";

                        ShowMessage(strMessage, false);
                        btnSendTest.Visibility = System.Windows.Visibility.Collapsed;
                        btnCancelSend.Content = "Successful Send Test";
                    }
                    else
                    {
                        m_MailChimpConnector = new PowerMailChimp(OrgName, m_sScheme);
                        // Restores the schedule with the send time saved in LoadTest, for the same
                        // CampaignId as the earlier calls.
                        Dispatcher.BeginInvoke(()=> m_MailChimpConnector.CampaignSchedule(CampaignId, m_strOldScheduleTime, string.Empty));
                        m_MailChimpConnector.evtListCampaignSchedule += new PowerMailChimp.dlgListCampaignSchedule(m_MailChimpConnector_evtListCampaignSchedule);
                    }
                }
                else
                {
                    m_bSent = false;
                    string errMsg = "Unexpected issue.  Unsuccessful sending of your test email.  " +
                                e.Message;
                    ShowMessage(errMsg, false);
                    // A campaign unscheduled for the test is put back at its old send time; only a
                    // failure to do so adds to the message.
                    if (m_bUnscheduled == true)
                    {
                        // Cleared before rescheduling, so the flag no longer marks the campaign as
                        // unscheduled.
                        m_bUnscheduled = false;
                        m_MailChimpConnector = new PowerMailChimp(OrgName, m_sScheme);
                        Dispatcher.BeginInvoke(() => m_MailChimpConnector.CampaignSchedule(CampaignId, m_strOldScheduleTime, string.Empty));
                        // The inline handler reacts only to failure, appending the reschedule
                        // error to the send error already shown.
                        m_MailChimpConnector.evtListCampaignSchedule += (r) => { if (r.Success != true) Dispatcher.BeginInvoke(() => ShowMessage(errMsg + "\r\nUnsuccessful scheduling of your email again.  " + r.Message, false)); };
                    }
                }
            }
            catch (Exception ex)
            {
                string errMsg = "LoadTest" + ex.Message;
                string error = BuildErrorMessage(errMsg);
                ShowMessage(error, false);
            }
        }

        /// <summary>
        /// Passes the text to the host page's displaymessage script function.
        /// </summary>
        private void NotifyHostPage(string Message)
        {
            HtmlPage.Window.Invoke("displaymessage", Message);
        }

        /// <summary>
        /// Moves the reschedule result onto the UI thread.
        /// </summary>
        private void m_MailChimpConnector_evtListCampaignSchedule(CampaignResult e)
        {
            Dispatcher.BeginInvoke(()=> this.finishOffAfterReschedule(e));
        }

        /// <summary>
        /// Reached only after an unscheduled campaign was test-sent; success gives the same end
        /// state as the direct path: final message, hidden send button and relabelled cancel
        /// button.
        /// </summary>
        private void finishOffAfterReschedule(CampaignResult e)
        {            
            try
            {
                if (e.Success == true)
                {
                    m_bSent = true;
                    string strMessage = "\r\n\r\nSuccessfully deployed your test\r\nemail!\r\nYou now may close this window.";

                    ShowMessage(strMessage, false);
                    btnSendTest.Visibility = System.Windows.Visibility.Collapsed;
                    btnCancelSend.Content = "Successful Send Test";
                }
                else
                {
                    string strMessage = "Unexpected issue.  Unsuccessful " +
                                        "scheduling of your send test email."
                                        + e.Message;

                    string errMsg = BuildErrorMessage(strMessage);
                    ShowMessage(errMsg, false);
                }
            }
            catch (Exception ex)
            {
                string strMessage = "Unexpected issue.  Unsuccessful " +
                                        "scheduling of your send test email."
                                        + ex.Message;

                string errMsg = BuildErrorMessage(strMessage);
                ShowMessage(errMsg, false);
            }
        }        

        /// <summary>
        /// Every call replaces the notification text, and only a true showProgress keeps the
        /// progress bar visible, so each result message hides it.
        /// </summary>
        private void ShowMessage(string Message, bool showProgress)
        {
            this.txtNotification.Text = Message;
            this.progBar.Visibility = (showProgress ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
        }        
    }
}
