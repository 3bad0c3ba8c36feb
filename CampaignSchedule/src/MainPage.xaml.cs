/*
 * Lets a user pick a delivery date and time in a browser-hosted page and schedules a MailChimp
 * campaign for it, with script in the host page supplying ids and receiving results. The
 * constructor reads ids and any stored schedule from the host, exposes the control to script and
 * starts an asynchronous load of parameter records that fill the API keys and time offset. The
 * schedule button loads the campaign through powerMChimp, checks its status and the chosen time,
 * then queries for marketing lists tied to the campaign and waits on a shared counter until every
 * per-list query has called back. If list ids were collected, it checks the integration service
 * connection and asks that service to synchronize and schedule; otherwise it schedules through
 * powerMChimp directly, unscheduling first when the status is "schedule". Results of the
 * asynchronous calls reach the controls through Dispatcher.BeginInvoke, and the list query
 * callbacks share lstGuid under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using TelriNia.Xrm.OrganizationService;
using System.Windows.Browser;
using TelriNia.PowerMailChimp.SL;
using MarketingListSynchronize.MCIntegrationService;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using System.Collections.ObjectModel;


namespace CampaignSchedule
{
    public partial class MainPage : UserControl
    {
        
        #region Variable Declaration
        /// <summary>
        /// Campaign taken from the listing in ListCampaign; its Status string chooses between plain
        /// scheduling and unschedule-then-schedule in StartScheduleCampaign, and sets the
        /// unschedule flag sent by checkChanges.
        /// </summary>
        CampaignData _campaign;
        /// <summary>
        /// Replaced by a new instance before each campaign load, schedule or unschedule; each event
        /// handler is attached to the instance that issued the matching call.
        /// </summary>
        PowerMailChimp powerMChimp;
        /// <summary>
        /// Scheme of the server base URL, handed to every PowerMailChimp constructor.
        /// </summary>
        string uriScheme = string.Empty;
        /// <summary>
        /// Filled from the parameter record whose lowercased name equals ParameterApiKeyKey; while
        /// it is blank the schedule button stays collapsed.
        /// </summary>
        string apiKey = "";
        /// <summary>
        /// Minutes read from the parameter record matching ParameterTimeKey; text that does not
        /// parse as an int leaves 0. AddTimeOffSet subtracts it from the current time.
        /// </summary>
        int TimeOffSet = 0;

        /// <summary>
        /// Value of the parameter record matching ParameterSchedule1Key; it is the key argument of
        /// both integration service calls, while apiKey drives powerMChimp.
        /// </summary>
        string MCApiKey = string.Empty;
        /// <summary>
        /// Read from the host page in ReadCampaignIds; passed to the campaign listing and used as
        /// the id to schedule, unschedule and synchronize.
        /// </summary>
        string mailChimpCampaignId = "";
        /// <summary>
        /// Parsed from the host page in ReadCampaignIds; filters campaign items in GetActiveListIds
        /// and goes to the synchronize call.
        /// </summary>
        Guid crmCampaignId = Guid.Empty;
        /// <summary>
        /// Raw date string the host pushes through SetCampignScheduleDate; DefaultStartTime reads
        /// it once while the constructor runs, so only a value set before that point affects the
        /// controls.
        /// </summary>
        string currentSchedule = string.Empty;
        /// <summary>
        /// One popup reused for the date picker; btnShowPopup_Click gives it a new calendar each
        /// time it opens.
        /// </summary>
        Popup popDateTime = new Popup();
        /// <summary>
        /// Set to mailChimpCampaignId by SetCampaign and used by the schedule call that follows a
        /// successful unschedule.
        /// </summary>
        string scheduledCampaignId = string.Empty;
        /// <summary>
        /// Local schedule kept by SetScheduleTimes before the UTC conversion;
        /// ValidateCampaignSchedule sends its parts to the host page.
        /// </summary>
        DateTime ServiceStartDate = new DateTime();
        /// <summary>
        /// Set by SetScheduleTimes from the UTC schedule and passed to every CampaignSchedule call.
        /// </summary>
        string mailChimpScheduleTime = string.Empty;
        /// <summary>
        /// Passed as the third argument of both CampaignSchedule calls.
        /// </summary>
        string scheduleTimeB = string.Empty;
        /// <summary>
        /// Holds the local date and time after ReadScheduleFromControls and the UTC value after
        /// SetScheduleTimes, so its meaning depends on which of the two ran last.
        /// </summary>
        DateTime? Schedule = null;
        /// <summary>
        /// Marketing list ids found for the campaign, typed as object so the list can seed the In
        /// condition's values in GetMarketingListIds directly.
        /// </summary>
        List<Object> lstActiveListIds = new List<Object>();
        /// <summary>
        /// Collects list ids from the query callbacks, each add taken under a lock on the list
        /// itself; duplicates are allowed and removed later with Distinct. The 1000 is only an
        /// initial capacity.
        /// </summary>
        List<Guid> lstGuid = new List<Guid>(1000);
        /// <summary>
        /// Number of list queries still waiting for their callback; set in
        /// ExecuteRetrieveMultipleListIds and decremented with Interlocked in each callback's
        /// finally block.
        /// </summary>
        int iCallbackExecutionCount = 0;
        /// <summary>
        /// Host and path of the integration service endpoint, prefixed with the page's own scheme
        /// when the client is built.
        /// </summary>
        string ServiceAddress = string.Empty;
        #endregion

        /// <summary>
        /// Runs setup in an order later steps rely on: defaults are set before DefaultStartTime may
        /// replace them, and the control is exposed to script before RetrieveCurrentUserInfo and
        /// DefaultStartTime, so a host call to SetCampignScheduleDate can already reach it.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            // The value returned by this script call is used as the host and path of the
            // integration service endpoint in CheckCrmConnection and checkChanges.
            ServiceAddress = (string)HtmlPage.Window.Invoke("getUserTimeZoneOffset", new object[] { });      
            // Puts today's date and a time ten minutes ahead into the controls; a stored schedule
            // read by DefaultStartTime overrides both.
            InitializePage();

            RegisterControls();
            ReadCampaignIds();
            RetrieveCurrentUserInfo();
            DefaultStartTime();

            // Has to be set before any PowerMailChimp client is created, since each constructor
            // receives it.
            uriScheme = ServiceUtility.GetServerBaseUrl().Scheme; 
            // Starts the asynchronous load of parameter records; apiKey, MCApiKey and TimeOffSet
            // keep their initial values until ExecuteRetrieveMultipleSettings runs.
            RetrievePassedParameters();
        }

        #region Initialization

        #region Property and Function and Event

        /// <summary>
        /// Shows an already stored schedule instead of the defaults and relabels the button as an
        /// update. The stored time is read as UTC, so 14:30 becomes 15:30 in a browser at UTC+1,
        /// shown in the label, the date text and the time control.
        /// </summary>
        void DefaultStartTime()
        {
            if (!string.IsNullOrEmpty(currentSchedule))
            {
                try
                {
                    // currentSchedule comes from the host page through SetCampignScheduleDate in the
                    // JavaScript Date.toString shape, for example "Tue Mar 05 2013 14:30:00". Any
                    // other shape is silently ignored by the empty catch.
                    DateTime dts = DateTime.ParseExact(currentSchedule, "ddd MMM dd yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // The parsed value is marked as UTC so that ConvertUTCToLocalTime
                    // shifts it into the browser's local zone.
                    DateTime dtkind = new DateTime(dts.Year, dts.Month, dts.Day, dts.Hour, dts.Minute, dts.Second, DateTimeKind.Utc);
                    dts = ConvertUTCToLocalTime(dtkind);

                    // The label shows the converted value in the current culture's default format,
                    // while the text box gets only its date part.
                    lblTimeZone.Text = "Scheduled Time will be set in Local time zone ( " + dts.ToString() + ")";
                    btnScheduleCampaign.Content = "Update Schedule";
                    // Written with ShortDatePattern, the same pattern txtDeliveryDate_LostFocus
                    // accepts, so the date survives losing focus.
                    txtDeliveryDate.Text = dts.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                    StartTimeControl.Value = dts;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Replaces the current thread's culture with a new copy whose short date pattern also
        /// carries hours, minutes and AM/PM. Every later use of ShortDatePattern on this thread, in
        /// the text box defaults, calendar selection and the LostFocus check, then uses that longer
        /// pattern.
        /// </summary>
        void SetLongCurrentCultureDateFormat()
        {
            CultureInfo culture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            culture.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy hh:mm tt";
            Thread.CurrentThread.CurrentCulture = culture;
        }
        /// <summary>
        /// ConvertTime reads the Kind of its argument; a value with Unspecified kind, such as the
        /// one ReadScheduleFromControls builds, is treated as local. Example: 14:30 at UTC+2 gives
        /// 12:30.
        /// </summary>
        DateTime ConvertLocalToUTCTime(DateTime LocalTime)
        {
            // Get the local time zone and the UTC time zone
            TimeZoneInfo CurrentTimeZone = TimeZoneInfo.Local;
            TimeZoneInfo UTCTimeZone = TimeZoneInfo.Utc;
            return TimeZoneInfo.ConvertTime(LocalTime, UTCTimeZone);
        }

        /// <summary>
        /// Shifts a value only when its Kind is Utc, which is why DefaultStartTime rebuilds its
        /// parsed value with that kind; 14:30 UTC becomes 16:30 at UTC+2.
        /// </summary>
        DateTime ConvertUTCToLocalTime(DateTime UTCTime)
        {
            // Get the local time zone and the UTC time zone
            TimeZoneInfo CurrentTimeZone = TimeZoneInfo.Local;
            TimeZoneInfo UTCTimeZone = TimeZoneInfo.Utc;
            return TimeZoneInfo.ConvertTime(UTCTime, CurrentTimeZone);
        }

        /// <summary>
        /// Both ids come from script evaluated in the host page; a failure shows its message in the
        /// result label and leaves any id not yet read at its default.
        /// </summary>
        void ReadCampaignIds()
        {
            try
            {
                mailChimpCampaignId = (string)(HtmlPage.Window.Eval("GetCrmServerUrl()"));
                // GetUserID is evaluated as a script expression, and its string form must parse as
                // a Guid. Otherwise the catch shows an error and crmCampaignId stays empty.
                crmCampaignId = new Guid((string)(HtmlPage.Window.Eval("GetUserID")));
            }
            catch (Exception ex)
            {
                String Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                drawMessage(Content1, false, string.Empty);
            }
        }

        /// <summary>
        /// Calls the host's getCurrentUserId and discards what it returns.
        /// </summary>
        void RetrieveCurrentUserInfo()
        {
            HtmlPage.Window.Invoke("getCurrentUserId", new object[] { });
        }

        /// <summary>
        /// Reachable from host script because RegisterControls exposes this control as "Page"; the
        /// string is stored unparsed.
        /// </summary>
        [ScriptableMember()]
        public void SetCampignScheduleDate(string campScheduleDate)
        {
            currentSchedule = campScheduleDate;
        }
        /// <summary>
        /// Asks the organization service for the name and value columns of every record of the
        /// parameter entity, with no filter. The service object goes as async state so the callback
        /// can finish the call on the same object.
        /// </summary>
        private void RetrievePassedParameters()
        {
            try
            {
                QueryExpression query = new QueryExpression();
                query.EntityName = CampaignScheduleConstants.ParameterCrmEntityName;

                query.ColumnSet = new ColumnSet();
                query.ColumnSet.Columns = new System.Collections.ObjectModel.ObservableCollection<string> { CampaignScheduleConstants.AttributeNameKey, CampaignScheduleConstants.AttributeValueKey };

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = CampaignScheduleConstants.RetrieveMultipleMessageName;
                request[CampaignScheduleConstants.QueryValueKey] = query;
                IOrganizationService service = ServiceUtility.GetSoapService();
                service.BeginExecute(request, ExecuteRetrieveMultipleSettings, service);
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                drawMessage(Content1, false, string.Empty);
            }
        }

        /// <summary>
        /// Matches each record by lowercasing its name and comparing with the constants, so the
        /// constants have to be lowercase to match. When the same name appears twice the last
        /// record wins, and a record without a name throws, which ends the loop and shows the
        /// error. Control changes go through the dispatcher.
        /// </summary>
        private void ExecuteRetrieveMultipleSettings(IAsyncResult asyncResult)
        {
            try
            {
                OrganizationResponse serviceResponse = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);

                // Process the response
                EntityCollection entities = (EntityCollection)serviceResponse[CampaignScheduleConstants.EntityNodeKey];

                if (entities.Entities.Count == 0)
                {
                    // No parameter records at all: the message is cleared and the button hidden,
                    // leaving the page with nothing to do.
                    Dispatcher.BeginInvoke(() => { drawMessage(string.Empty, false, string.Empty); });
                    Dispatcher.BeginInvoke(() => { btnScheduleCampaign.Visibility = Visibility.Collapsed ; });
                    return;
                }

                foreach (Entity entity in entities.Entities)
                {
                    if (entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeNameKey).ToLower() == CampaignScheduleConstants.ParameterApiKeyKey)
                    {
                        apiKey = entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeValueKey);
                    }

                    if (entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeNameKey).ToLower() == CampaignScheduleConstants.ParameterTimeKey)
                    {
                        var sTimeOffset = entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeValueKey);
                        // A value such as "90" gives 90 minutes; anything that does not parse
                        // leaves 0.
                        if (!int.TryParse(sTimeOffset, out TimeOffSet)) { TimeOffSet = 0; }
                    }
                    if (entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeNameKey).ToLower() == CampaignScheduleConstants.ParameterSchedule1Key)
                    {
                        MCApiKey = entity.GetAttributeValue<string>(CampaignScheduleConstants.AttributeValueKey);
                    }        
                }

                // Without an API key there is nothing to schedule, so the button stays hidden.
                if (string.IsNullOrWhiteSpace(apiKey))
                {
                    Dispatcher.BeginInvoke(() => { drawMessage(string.Empty, false, string.Empty); });
                    Dispatcher.BeginInvoke(() => { btnScheduleCampaign.Visibility = Visibility.Collapsed; });
                    return;
                }
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }

        /// <summary>
        /// Shows the busy state, hides the button while the listing runs and requests the listing
        /// through powerMChimp, passing mailChimpCampaignId. The call is queued on the dispatcher,
        /// so the handler attached on the next line is in place before it executes.
        /// </summary>
        private void LoadCampaign(string mailChimpApiKey)
        {
            drawMessage(string.Empty, true, "Scheduling...");
            btnScheduleCampaign.Visibility = Visibility.Collapsed;
            this.powerMChimp = new TelriNia.PowerMailChimp.SL.PowerMailChimp(mailChimpApiKey.ToString(), uriScheme);
            Dispatcher.BeginInvoke(() => { this.powerMChimp.Campaigns(mailChimpCampaignId); });
            this.powerMChimp.evtListCampaigns += new PowerMailChimp.dlgListCampaigns(ListCampaigns);
        }

        /// <summary>
        /// A non-blank Error shows the message and keeps the button hidden; otherwise the list is
        /// passed to ListCampaign on the UI thread.
        /// </summary>
        private void ListCampaigns(CampaignList clist)
        {
            if (!string.IsNullOrWhiteSpace(clist.Error))
            {
                var sMessage = getCustomExceptionMessage(clist.Error);

                Dispatcher.BeginInvoke(() => { drawMessage(sMessage, false, string.Empty); });
                Dispatcher.BeginInvoke(() => { btnScheduleCampaign.Visibility = Visibility.Collapsed; });
                return;
            }
            Dispatcher.BeginInvoke(() => { ListCampaign(clist); });
        }

        /// <summary>
        /// An empty or null Data list shows a not-found message and makes the button visible again.
        /// </summary>
        private void ListCampaign(CampaignList clist)
        {
            if (clist.Data != null && clist.Data.Count > 0)
            {
                // Only the first returned campaign is used.
                _campaign = clist.Data[0];

                SetCampaign();
            }
            else
            {
                drawMessage(getCustomExceptionMessage("Campaign not found in MailChimp."), false, string.Empty);
                btnScheduleCampaign.Visibility = Visibility.Visible;
            }
        }


        void btnScheduleCampaign_Click(object sender, RoutedEventArgs e)
        {
            // Uses apiKey as loaded by ExecuteRetrieveMultipleSettings; a click before that load
            // finishes passes its initial value.
            LoadCampaign(apiKey);
        }


       
        /// <summary>
        /// Puts two line breaks before the message, so "Error: timeout" appears after two empty
        /// lines in lblResult.
        /// </summary>
        private string getCustomExceptionMessage(string ErrorMsg)
        {
            return Environment.NewLine + Environment.NewLine + ErrorMsg;
        }
        /// <summary>
        /// Validates before anything is scheduled, in this order: campaign id present, status
        /// neither sending nor sent, date text present, time chosen, combined date and time later
        /// than now. Each failure except the status one shows a message and makes the button
        /// visible again; a status of sending or sent leaves it hidden.
        /// </summary>
        private void SetCampaign()
        {
            scheduledCampaignId = mailChimpCampaignId;
            if (string.IsNullOrEmpty(scheduledCampaignId))
            {
                String Content = "The MailChimp campaign id is missing.";
                string Content1 = getCustomExceptionMessage(Content);
                drawMessage(Content1, false, string.Empty);
                btnScheduleCampaign.Visibility = Visibility.Visible;
                return;
            }



            // Status strings are compared with enum member names through ToString, so a match must
            // be exact and case-sensitive; a null or empty status goes on to the date checks.
            if (!string.IsNullOrEmpty(_campaign.Status) &&
                (_campaign.Status == Campaign_Status.sending.ToString() || _campaign.Status == Campaign_Status.sent.ToString()))
            {
                if (_campaign.Status == Campaign_Status.sent.ToString())
                {
                    String Content = "Campaign should have been scheduled once before," + Environment.NewLine + "you may need to re-create the campaign in mailchimp.com" ;
                    string Content1 = getCustomExceptionMessage(Content);
                    drawMessage(Content1, false, string.Empty);
                }
                else
                {
                    String Content = "Campaign can only be scheduled for sending," + Environment.NewLine + "current campaign status is " + _campaign.Status;
                    string Content1 = getCustomExceptionMessage(Content);
                    drawMessage(Content1, false, string.Empty);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtDeliveryDate.Text))
                {
                   string Content = "Make sure Date is provided.";
                   drawMessage(Content, false, string.Empty);

                    btnScheduleCampaign.Visibility = Visibility.Visible;
                }
                else
                {
                    if (!StartTimeControl.Value.HasValue)
                    {
                        string Content = "Make sure Time is provided.";
                        drawMessage(Content, false, string.Empty);
                    
                        btnScheduleCampaign.Visibility = Visibility.Visible;

                    }
                    else
                    {
                       
                        DateTime Campaignstarted = DateTime.Now;

                        // Parsed with the current culture, so the text must be in a form that
                        // culture reads; only its date part is kept.
                        DateTime CDate = Convert.ToDateTime(txtDeliveryDate.Text);
                        DateTime OutDT = StartTimeControl.Value.Value;
                        // Date from the text box, time of day from the time control: a date text
                        // and a control value of 14:30:05 give that day at 14:30:05, local time.
                        DateTime scheduledStart = new DateTime(CDate.Year, CDate.Month, CDate.Day, OutDT.Hour, OutDT.Minute, OutDT.Second);

                       OutDT = scheduledStart;

                        // Compared with local now; a time equal to now is rejected as well as an
                        // earlier one.
                        if (scheduledStart.CompareTo(Campaignstarted) <= 0)
                        {
                            string Content = "Selected Time should be greater than current date and time.";
                            drawMessage(Content, false, string.Empty);
                            btnScheduleCampaign.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            if (OutDT.CompareTo(Campaignstarted) <= 0)
                            {
                                string Content = "Selected Time should be greater than current date and time.";
                                drawMessage(Content, false, string.Empty);
                                btnScheduleCampaign.Visibility = Visibility.Visible;
                            }
                            else
                             GetActiveListIds();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Looks up the marketing lists that have a campaign item for crmCampaignId. The result
        /// decides in ExecuteRetrieveMultipleListIds between the synchronize path and scheduling
        /// directly.
        /// </summary>
        private void GetActiveListIds()
        {
            try
            {
                QueryExpression query = new QueryExpression();
                query.EntityName = MarketingList.EntityLogicalName;

                query.ColumnSet = new ColumnSet();
                query.ColumnSet.Columns = new System.Collections.ObjectModel.ObservableCollection<string> { MarketingList.Fields.ListId, MarketingList.Fields.Name };


                LinkEntity linkEntity = new LinkEntity();
                linkEntity.LinkFromEntityName = MarketingList.EntityLogicalName;
                linkEntity.LinkFromAttributeName = MarketingList.Fields.ListId;
                linkEntity.LinkToEntityName = CampaignItem.EntityLogicalName;
                linkEntity.LinkToAttributeName = MarketingList.Fields.ListId;

                ConditionExpression conditionExpression1 = new ConditionExpression();
                // Condition on the link: campaign items whose campaign id equals the CRM campaign
                // id, joined back to lists that have a workflow job id.
                conditionExpression1.Operator = ConditionOperator.NotNull;
                conditionExpression1.AttributeName = CampaignItem.Fields.WorkflowJobId;

                ConditionExpression conditionExpression2 = new ConditionExpression();
                conditionExpression2.Operator = ConditionOperator.Equal;
                conditionExpression2.AttributeName = CampaignItem.Fields.CampaignId;
                conditionExpression2.Values.Add(crmCampaignId);

                FilterExpression filterExpression1 = new FilterExpression();
                filterExpression1.FilterOperator = LogicalOperator.And;
                filterExpression1.Conditions.Add(conditionExpression2);
                linkEntity.LinkCriteria = filterExpression1;

                // The link criteria filter the joined campaign items by campaign id, while
                // query.Criteria applies the not-null check to the root marketing list records.
                query.LinkEntities.Add(linkEntity);
                FilterExpression filterExpression2 = new FilterExpression();
                filterExpression2.FilterOperator = LogicalOperator.And;
                filterExpression2.Conditions.Add(conditionExpression1);
                query.Criteria = filterExpression2;

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = CampaignScheduleConstants.RetrieveMultipleMessageName;
                request[CampaignScheduleConstants.QueryValueKey] = query;
                IOrganizationService service = ServiceUtility.GetSoapService();
                service.BeginExecute(request, ExecuteRetrieveMultipleListIds, service);
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }

        /// <summary>
        /// Falls back to StartScheduleCampaign when the call yields no state, no response or an
        /// empty result. Otherwise it fans out one member query for all lists plus one per list,
        /// waits for all their callbacks and picks the next step from what they collected.
        /// </summary>
        private void ExecuteRetrieveMultipleListIds(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null || asyncResult.AsyncState == null)
                {
                    Dispatcher.BeginInvoke(() => { StartScheduleCampaign(); });
                    return;
                }

                OrganizationResponse serviceResponse = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);
                if (serviceResponse == null)
                {
                    Dispatcher.BeginInvoke(() => { StartScheduleCampaign(); });
                    return;
                }

                // Process the response
                EntityCollection entities = (EntityCollection)serviceResponse[CampaignScheduleConstants.EntityNodeKey];

                if (entities.Entities != null && entities.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => { StartScheduleCampaign(); });
                    return;
                }

                for (int i = 0; i < entities.Entities.Count; i++)
                {
                    Entity entity = entities.Entities[i];
                    Guid listId = entity.GetAttributeValue<Guid>(MarketingList.Fields.ListId);
                    lstActiveListIds.Add(listId);
                }

                if (lstActiveListIds != null)
                {
                    // The counter is set before the queries are queued and counts
                    // GetMarketingListIds as well as each GetLatestMarketingList, so the wait below
                    // ends only when all of their callbacks have added to lstGuid.
                    iCallbackExecutionCount = lstActiveListIds.Count + 1;
                    // Each query queued here has to end in a callback that decrements, whether it
                    // succeeds or fails, for the wait below to end.
                    Dispatcher.BeginInvoke(() => { GetMarketingListIds(); });

                    // With three active lists the counter starts at 4: one for GetMarketingListIds
                    // and one for each GetLatestMarketingList queued by this loop.
                    for (int i = 0; i < lstActiveListIds.Count; i++)
                    {
                        // The id is copied into a local declared inside the loop so each queued
                        // lambda captures its own value; capturing i would let every lambda read
                        // its final value. ToString and the Guid constructor turn the boxed entry
                        // back into a Guid.
                        Guid marketingListId = new Guid(lstActiveListIds[i].ToString());
                        Dispatcher.BeginInvoke(() => { GetLatestMarketingList(marketingListId); });
                    }

                    // Wait until every marketing list query has called back
                    while (Interlocked.CompareExchange(ref iCallbackExecutionCount, 0, 0) > 0)
                    {
                    }

                    // Read without the lock because every add in a callback happens before that
                    // callback's decrement, and the loop above ended only after all decrements.
                    // Distinct drops repeats from the two query kinds, so [A, B, A] becomes [A,
                    // B].
                    if (lstGuid != null && lstGuid.Count > 0)
                    {
                        List<Guid> distinctGuids = lstGuid.Distinct().ToList();
                        Dispatcher.BeginInvoke(() => { CheckCrmConnection(distinctGuids); });
                    }
                    else
                    {
                        // No list ids were collected, so the campaign is scheduled through
                        // powerMChimp only, without the integration service.
                        Dispatcher.BeginInvoke(() => { StartScheduleCampaign(); });
                    }
                }
                else
                {
                    Dispatcher.BeginInvoke(() => { StartScheduleCampaign(); });
                }
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }

        /// <summary>
        /// Fetches list member records joined to any of the active lists, asking for the name, the
        /// creation time and the EntityId reference. Its callback adds each record's reference id
        /// to lstGuid.
        /// </summary>
        private void GetMarketingListIds()
        {
            try
            {
                QueryExpression query = new QueryExpression();
                query.EntityName = ListMember.EntityLogicalName;

                query.ColumnSet = new ColumnSet();
                query.ColumnSet.Columns = new System.Collections.ObjectModel.ObservableCollection<string> { ListMember.Fields.Name, ListMember.Fields.CreatedOn, ListMember.Fields.EntityId };

                LinkEntity linkEntity = new LinkEntity();
                linkEntity.LinkFromEntityName = ListMember.EntityLogicalName;
                linkEntity.LinkFromAttributeName = ListMember.Fields.EntityId;
                linkEntity.LinkToEntityName = MarketingList.EntityLogicalName;
                linkEntity.LinkToAttributeName = MarketingList.Fields.ListId;

                ConditionExpression conditionExpression1 = new ConditionExpression();
                // The main filter is OR-ed, so records with no stored date match as well as those
                // joined to one of the active lists.
                conditionExpression1.Operator = ConditionOperator.Null;
                conditionExpression1.AttributeName = ListMember.Fields.CreatedOn;

                ConditionExpression conditionExpression2 = new ConditionExpression();
                conditionExpression2.Operator = ConditionOperator.In;
                conditionExpression2.AttributeName = MarketingList.Fields.ListId;
                // The values collection is replaced by a copy of lstActiveListIds, so every active
                // list id takes part in one In condition.
                conditionExpression2.Values = new System.Collections.ObjectModel.ObservableCollection<object>(lstActiveListIds);

                FilterExpression filterExpression1 = new FilterExpression();
                filterExpression1.FilterOperator = LogicalOperator.And;
                filterExpression1.Conditions.Add(conditionExpression2);
                linkEntity.LinkCriteria = filterExpression1;

                query.LinkEntities.Add(linkEntity);
                FilterExpression filterExpression2 = new FilterExpression();
                filterExpression2.FilterOperator = LogicalOperator.Or;
                filterExpression2.Conditions.Add(conditionExpression1);
                query.Criteria = filterExpression2;

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = CampaignScheduleConstants.RetrieveMultipleMessageName;
                request[CampaignScheduleConstants.QueryValueKey] = query;
                IOrganizationService service = ServiceUtility.GetSoapService();
                service.BeginExecute(request, ExecuteRetrieveMultipleMCListIds, service);
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }

        /// <summary>
        /// Adds the EntityId reference id of every returned record to lstGuid, skipping records
        /// where it is absent, null or empty. Failures are shown through the dispatcher, and the
        /// finally block counts this callback down once.
        /// </summary>
        private void ExecuteRetrieveMultipleMCListIds(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult != null && asyncResult.AsyncState != null)
                {
                    OrganizationResponse serviceResponse = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);

                    if (serviceResponse != null)
                    {
                        // Process the response
                        EntityCollection entities = (EntityCollection)serviceResponse[CampaignScheduleConstants.EntityNodeKey];

                        if (entities.Entities != null && entities.Entities.Count > 0)
                        {
                            foreach (Entity entity in entities.Entities)
                            {
                                Guid mcListId
                                = Guid.Empty;

                                if (entity.Attributes.ContainsKey(ListMember.Fields.EntityId) && entity[ListMember.Fields.EntityId] != null)
                                {
                                    EntityReference list = (EntityReference)entity[ListMember.Fields.EntityId];
                                    mcListId = list.Id;
                                }

                                if (mcListId != Guid.Empty)
                                    lock (lstGuid) { lstGuid.Add(mcListId); }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
            finally
            {
                Interlocked.Decrement(ref iCallbackExecutionCount);
            }
        }

        /// <summary>
        /// Queries list member records for one list, newest first by creation time, so the callback
        /// needs only the first record. The list id is set on the client that goes as async state,
        /// and the callback reads it back from there to know which list it is answering.
        /// </summary>
        private void GetLatestMarketingList(Guid marketingListId)
        {
            try
            {
                QueryExpression query = new QueryExpression();
                query.EntityName = ListMember.EntityLogicalName;

                query.ColumnSet = new ColumnSet();
                query.ColumnSet.Columns = new System.Collections.ObjectModel.ObservableCollection<string> { ListMember.Fields.Name, ListMember.Fields.CreatedOn, ListMember.Fields.EntityId };

                LinkEntity linkEntity = new LinkEntity();
                linkEntity.LinkFromEntityName = ListMember.EntityLogicalName;
                linkEntity.LinkFromAttributeName = ListMember.Fields.EntityId;
                linkEntity.LinkToEntityName = MarketingList.EntityLogicalName;
                linkEntity.LinkToAttributeName = MarketingList.Fields.ListId;

                ConditionExpression conditionExpression1 = new ConditionExpression();
                conditionExpression1.Operator = ConditionOperator.In;
                conditionExpression1.AttributeName = MarketingList.Fields.ListId;
                conditionExpression1.Values.Add(marketingListId);

                FilterExpression filterExpression1 = new FilterExpression();
                filterExpression1.FilterOperator = LogicalOperator.And;
                filterExpression1.Conditions.Add(conditionExpression1);
                linkEntity.LinkCriteria = filterExpression1;

                query.LinkEntities.Add(linkEntity);

                OrderExpression orderExpression = new OrderExpression();
                orderExpression.AttributeName = ListMember.Fields.CreatedOn;
                orderExpression.OrderType = OrderType.Descending;
                List<OrderExpression> orders = new List<OrderExpression>();
                orders.Add(orderExpression);
                // Descending order on CreatedOn puts the most recent record at index 0.
                query.Orders = new System.Collections.ObjectModel.ObservableCollection<OrderExpression>(orders);

                OrganizationRequest request = new OrganizationRequest();
                request.RequestName = CampaignScheduleConstants.RetrieveMultipleMessageName;
                request[CampaignScheduleConstants.QueryValueKey] = query;
                OrganizationServiceClient client = (OrganizationServiceClient)ServiceUtility.GetSoapService();
                client.MarketingListId = marketingListId;
                IOrganizationService service = client;
                service.BeginExecute(request, ExecuteRetrieveLatestMarketingList, service);
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }

        /// <summary>
        /// Adds a list id to lstGuid in two cases: the newest record has a non-empty EntityId and a
        /// creation time earlier than the offset-adjusted UTC now, and that reference id is added;
        /// or there are no records, and the queried list id itself is added. A newest record with
        /// no creation time adds nothing.
        /// </summary>
        private void ExecuteRetrieveLatestMarketingList(IAsyncResult asyncResult)
        {
            try
            {
                Guid marketingListId = Guid.Empty;

                if (asyncResult != null && asyncResult.AsyncState != null)
                {
                    OrganizationServiceClient client = (OrganizationServiceClient)asyncResult.AsyncState;
                    marketingListId = client.MarketingListId;
                    OrganizationResponse serviceResponse = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);

                    if (serviceResponse != null)
                    {
                        // Process the response
                        EntityCollection entities = (EntityCollection)serviceResponse[CampaignScheduleConstants.EntityNodeKey];

                        if (entities.Entities != null && entities.Entities.Count > 0)
                        {
                            Entity entity = entities.Entities[0];
                            Guid mcListId = Guid.Empty;

                            if (entity.Attributes.ContainsKey(ListMember.Fields.EntityId) && entity[ListMember.Fields.EntityId] != null)
                            {
                                EntityReference list = (EntityReference)entity[ListMember.Fields.EntityId];
                                mcListId = list.Id;
                            }

                            if (entity.Attributes.ContainsKey(ListMember.Fields.CreatedOn) && entity[ListMember.Fields.CreatedOn] != null)
                            {
                                DateTime lastDate = (DateTime)entity[ListMember.Fields.CreatedOn];
                                // Now is shifted by the stored offset and then converted to UTC
                                // before the compare; DateTime.CompareTo looks only at ticks, not
                                // Kind. Example: TimeOffSet 30 at UTC+1 turns local 14:30 into
                                // 14:00 and then 13:00, so any creation time before 13:00 counts.
                                DateTime now = DateTime.Now;
                                now = AddTimeOffSet(now);
                                now = ConvertLocalToUTCTime(now);

                                if (now.CompareTo(lastDate) > 0 && mcListId != Guid.Empty)
                                {
                                    lock (lstGuid) { lstGuid.Add(mcListId); }
                                }
                            }
                        }
                        else
                        {
                            // No member record for this list, so the queried id recovered from the
                            // client is added itself.
                            if (marketingListId != Guid.Empty)
                                lock (lstGuid) { lstGuid.Add(marketingListId); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string Content = "Error: " + ex.Message;
                string Content1 = getCustomExceptionMessage(Content);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
            finally
            {
                // Every callback, a failed one too, counts down, so the wait loop in
                // ExecuteRetrieveMultipleListIds ends.
                Interlocked.Decrement(ref iCallbackExecutionCount);
            }
        }

        /// <summary>
        /// Subtracts TimeOffSet minutes: 30 turns 14:30 into 14:00, and -30 turns it into 15:00.
        /// </summary>
        private DateTime AddTimeOffSet(DateTime dateTime)
        {
            return dateTime.AddMinutes(TimeOffSet * (-1));
        }

       /// <summary>
       /// Builds a client for the integration service at the page's own scheme, "://" and
       /// ServiceAddress, with all timeouts at two hours. SetScheduleTimes runs first so the
       /// schedule fields match the controls; a blank ConnectionResult in the completion handler
       /// leads on to checkChanges.
       /// </summary>
       private void CheckCrmConnection(List<Guid> lstGuid)
        {
            try
            {

                drawMessage(string.Empty, true, "Checking Connection");
                // Cancel is disabled while the check runs and enabled again by
                // mcIntegrationService_CheckCRMConnectionCompleted.
                btnCancel.IsEnabled = false;

                string scheme = System.Windows.Application.Current.Host.Source.Scheme;

                BasicHttpBinding binding = null;

                EndpointAddress endpoint = null;

                string[] urlParts1 = new string[] { scheme + "://" + ServiceAddress };

                // Path.Combine with a single part returns it unchanged, so the URI is exactly the
                // concatenated string.
                Uri uri1 = new Uri(System.IO.Path.Combine(urlParts1));

                if (scheme == "https")
                {
                    // Transport security is used only when the page itself was loaded over https;
                    // any other scheme sends without it.
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                }
                else
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                }

                endpoint = new EndpointAddress(uri1);
                binding.OpenTimeout = new TimeSpan(2, 0, 0);
                binding.CloseTimeout = new TimeSpan(2, 0, 0);
                binding.ReceiveTimeout = new TimeSpan(2, 0, 0);
                binding.SendTimeout = new TimeSpan(2, 0, 0);

                SetScheduleTimes();

                MCIntegrationClient service = new MCIntegrationClient(binding, endpoint);
                service.CheckCRMConnectionCompleted += new EventHandler<CheckCRMConnectionCompletedEventArgs>(mcIntegrationService_CheckCRMConnectionCompleted);
                // The list of Guids goes as the user state, which the completion handler reads back
                // from e.UserState.
                service.CheckCRMConnectionAsync(MCApiKey, lstGuid);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => { drawMessage(getCustomExceptionMessage(ex.Message), false, string.Empty); });

            }
        }
        
        /// <summary>
        /// Builds the same kind of client with six-hour timeouts and asks the service to
        /// synchronize the lists and schedule the campaign. The unschedule flag is true when the
        /// status is "schedule"; SetScheduleTimes runs again so Schedule holds the UTC value, which
        /// goes both as the schedule and as scheduleForCrm.
        /// </summary>
        void checkChanges(List<Guid> lstGuid)
        {
            try
            {
                drawMessage(string.Empty, true, "Checking remote lists for changes.");

                string scheme = System.Windows.Application.Current.Host.Source.Scheme;

                BasicHttpBinding binding = null;

                EndpointAddress endpoint = null;

                string[] urlParts1 = new string[] { scheme + "://" + ServiceAddress };

                Uri uri1 = new Uri(System.IO.Path.Combine(urlParts1));

                if (scheme == "https")
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                }
                else
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                }

                endpoint = new EndpointAddress(uri1);
                binding.OpenTimeout = new TimeSpan(6, 0, 0);
                binding.CloseTimeout = new TimeSpan(6, 0, 0);
                binding.ReceiveTimeout = new TimeSpan(6, 0, 0);
                binding.SendTimeout = new TimeSpan(6, 0, 0);

                bool unscheduleCampaign = _campaign.Status == Campaign_Status.schedule.ToString();
                SetScheduleTimes();
                DateTime scheduleForCrm = Schedule.Value;
                // The ids are copied into an ObservableCollection, the collection type this
                // service call takes.
                ObservableCollection<Guid> observableGuid = new ObservableCollection<Guid>(lstGuid.ToList());
                MCIntegrationClient service = new MCIntegrationClient(binding, endpoint);
                service.SynchronizeAndScheduleCampaignCompleted += new EventHandler<SynchronizeAndScheduleCampaignCompletedEventArgs>(mcIntegrationService_SynchronizeAndScheduleCampaignCompleted);
                service.SynchronizeAndScheduleCampaignAsync(mailChimpCampaignId, crmCampaignId, observableGuid, unscheduleCampaign, Schedule.Value, scheduleForCrm, null, MCApiKey);
            }
            catch (Exception ex)
            {
                string Content1 = getCustomExceptionMessage(ex.Message);
                Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
            }
        }
        
        /// <summary>
        /// Runs on the UI thread through the dispatcher. A transport error or a service fault makes
        /// the host's scheduleCampaign run with false; success calls it with two true flags and
        /// then passes the local start time to the host. In every case lblResult shows the
        /// resulting text.
        /// </summary>
        private void mcIntegrationService_SynchronizeAndScheduleCampaignCompleted(object sender, SynchronizeAndScheduleCampaignCompletedEventArgs e)
        {
            Dispatcher.BeginInvoke(() =>
            {
                string html = string.Empty;

                if (e.Error != null)
                {
                    html = e.Error.Message;
                    HtmlWindow html1 = HtmlPage.Window;
                    html1.Invoke("scheduleCampaign", new object[] { false });
                }
                else
                if (e.mcIntegrationFault != null)
                {
                    html = e.mcIntegrationFault.Message;
                    HtmlWindow html1 = HtmlPage.Window;
                    html1.Invoke("scheduleCampaign", new object[] { false });

                }
                else
                {
                    html = "Schedule Campaign Successfully  ";
                    drawScheduleData(true, true);
                    ValidateCampaignSchedule();
                }

                drawMessage(html, false, string.Empty);
                
            });


        }
        /// <summary>
        /// Hands both flags to the host's scheduleCampaign; the failure path in
        /// mcIntegrationService_SynchronizeAndScheduleCampaignCompleted calls the same function
        /// with a single false.
        /// </summary>
        private void drawScheduleData(Boolean html, Boolean html1)
        {
            HtmlWindow webBrowser = HtmlPage.Window;
            webBrowser.Invoke("scheduleCampaign", new object[] { html, html1 });
        }

        /// <summary>
        /// Rebuilds Schedule from the date text and the time control as local time with unspecified
        /// kind, keeping the text's day and the control's hour, minute and second. It needs a
        /// parseable date text and a time value; SetCampaign checks that both are present.
        /// </summary>
        private void ReadScheduleFromControls()
        {
            DateTime now = System.DateTime.Now;
            Schedule = Convert.ToDateTime(txtDeliveryDate.Text);
            DateTime Out1 = StartTimeControl.Value.Value;

            DateTime Out = new DateTime(Schedule.Value.Year, Schedule.Value.Month, Schedule.Value.Day, Out1.Hour, Out1.Minute, Out1.Second);

            Schedule = new DateTime(Out.Year, Out.Month, Out.Day, Out1.Hour, Out1.Minute, Out1.Second);
        }
        /// <summary>
        /// Rereads the controls on every call, so calling it more than once, as CheckCrmConnection
        /// and checkChanges do, converts fresh local values rather than converting twice. Example:
        /// local 14:30 at UTC+1 keeps ServiceStartDate at 14:30 and sets Schedule to 13:30 UTC.
        /// </summary>
        private void SetScheduleTimes()
        {
            ReadScheduleFromControls();
            ServiceStartDate = Schedule.Value;

            Schedule = ConvertLocalToUTCTime(Schedule.Value);

            // The UTC schedule in MailChimp's 'YYYY-MM-DD HH:II:SS' form, which the PowerMailChimp
            // schedule call receives.
            mailChimpScheduleTime = Schedule.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Schedules through powerMChimp with apiKey, without the integration service. A campaign
        /// whose status is "schedule" is unscheduled first and ListCampaignUnSchedule schedules it
        /// again with the new time; any other status is scheduled directly. Each call is queued on
        /// the dispatcher, so the handler attached right after it is in place before the call runs.
        /// </summary>
        void StartScheduleCampaign()
        {
            SetScheduleTimes();

            
            powerMChimp = new TelriNia.PowerMailChimp.SL.PowerMailChimp(apiKey.ToString(), uriScheme);

            if (_campaign.Status == Campaign_Status.schedule.ToString())
            {
                this.Dispatcher.BeginInvoke(() => { this.powerMChimp.CampaignUnSchedule(mailChimpCampaignId); });
                this.powerMChimp.evtListCampaignUnSchedule += new PowerMailChimp.dlgListCampaignUnSchedule(ListCampaignUnSchedule);
            }
            else
            {
                this.Dispatcher.BeginInvoke(() => { this.powerMChimp.CampaignSchedule(mailChimpCampaignId, mailChimpScheduleTime, scheduleTimeB); });
                this.powerMChimp.evtListCampaignSchedule += new PowerMailChimp.dlgListCampaignSchedule(ListCampaignSchedule);
            }
        }

        /// <summary>
        /// On success a new client is created for the schedule call, so that instance carries only
        /// the schedule handler; on failure the returned message is shown and nothing is scheduled.
        /// </summary>
        private void ListCampaignUnSchedule(CampaignResult CampaignResult)
        {
            string html;
            try
            {
                if (CampaignResult.Success)
                {
                    powerMChimp = new TelriNia.PowerMailChimp.SL.PowerMailChimp(apiKey.ToString(), uriScheme);
                    // This passes scheduledCampaignId, which SetCampaign set to mailChimpCampaignId,
                    // so it targets the same campaign as the first call.
                    this.Dispatcher.BeginInvoke(() => { this.powerMChimp.CampaignSchedule(scheduledCampaignId, mailChimpScheduleTime, scheduleTimeB); });
                    this.powerMChimp.evtListCampaignSchedule += new PowerMailChimp.dlgListCampaignSchedule(ListCampaignSchedule);
                }
                else
                {
                    html = "Error: " + CampaignResult.Message;
                    string Content1 = getCustomExceptionMessage(html);
                    Dispatcher.BeginInvoke(() => { drawMessage(Content1, false, string.Empty); });
                }
            }
            catch (Exception ex)
            {
                html = getCustomExceptionMessage(ex.Message);
                Dispatcher.BeginInvoke(() => { drawMessage(html, false, string.Empty); });
            }
        }

        /// <summary>
        /// Hands the result to the UI thread.
        /// </summary>
        private void ListCampaignSchedule(CampaignResult CampaignResult)
        {
            Dispatcher.BeginInvoke(() => { ShowCampaignScheduleResult(CampaignResult); });
        }

        /// <summary>
        /// Success shows a confirmation and sends the local start time to the host through
        /// ValidateCampaignSchedule; a failure or exception shows its message after two leading
        /// line breaks.
        /// </summary>
        private void ShowCampaignScheduleResult(CampaignResult CampaignResult)
        {
            string html="", html1, html2;
            try
            {
                if (CampaignResult.Success)
                {
                    html = "Campaign has been Scheduled in Mailchimp.com.  Press OK to synchronize campaign data in CRM." ;
                    drawMessage(html, false, string.Empty);
                    ValidateCampaignSchedule();
                }
                else
                {
                    html1 = "Error: " + CampaignResult.Message;
                    html = getCustomExceptionMessage(html1);
                    drawMessage(html, false, string.Empty);
                }
            }
            catch (Exception ex)
            {
                html2 = "Error: " + ex.Message;
                html = getCustomExceptionMessage(html2);
                drawMessage(html, false, string.Empty);
            }
        }
        /// <summary>
        /// Sends the local start kept by SetScheduleTimes, not the UTC value, as six ints in the
        /// order day, month, year, hour, minute, second to the host's ValidateScheduleCampaign.
        /// </summary>
        void ValidateCampaignSchedule()
        {
            int Day = ServiceStartDate.Day;

            int month = ServiceStartDate.Month;

            int year = ServiceStartDate.Year;

            int hour = ServiceStartDate.Hour;

            int min = ServiceStartDate.Minute;

            int sec = ServiceStartDate.Second;


            HtmlWindow webBrowser = HtmlPage.Window;
            webBrowser.Invoke("ValidateScheduleCampaign", new object[] { Day, month, year, hour, min, sec });

        }

        /// <summary>
        /// Passes the text to the host's setStatusPopUp.
        /// </summary>
        void drawWindowLocation(string html)
        {
            HtmlWindow webBrowser = HtmlPage.Window;
            webBrowser.Invoke("setStatusPopUp", new object[] { html });

        }
        /// <summary>
        /// lblResult is always overwritten, so an empty html clears the previous message.
        /// </summary>
        void drawMessage(string html, Boolean busy, string busyText)
       {
           lblResult.Text = html;
           // busy turns on both the progress bar and the spinning text. busyText is shown only
           // when busy is true.
           ProgressControl.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
           lblSpinningAnimation.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
           lblSpinningAnimation.Text = busyText;
        }

        /// <summary>
        /// Asks the host page to hide its status popup.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            HtmlWindow webBrowser = HtmlPage.Window;
            webBrowser.Invoke("hidestatusPopUp", new object[] { });
        }

        /// <summary>
        /// Builds a new calendar on each click and makes it the popup's only content. The popup is
        /// placed at the button's left edge in root coordinates with a vertical offset of 0, so it
        /// opens at the top of the root visual.
        /// </summary>
        private void btnShowPopup_Click(object sender, RoutedEventArgs e)
        {
            StackPanel sp = new StackPanel( );
            sp.Background = new SolidColorBrush(Colors.Gray);
            System.Windows.Controls.Calendar cr = new System.Windows.Controls.Calendar();
            cr.SelectionMode = CalendarSelectionMode.SingleDate;
            cr.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(cr_SelectedDatesChanged);
            cr.MouseLeave += new MouseEventHandler(cr_MouseLeave);
            sp.Children.Add (cr);
            popDateTime.Child = sp;
            GeneralTransform generalTransform = btnShowPopup.TransformToVisual(Application.Current.RootVisual);

            Point topLeft = generalTransform.Transform(new Point(0, 0));
            Point topRight = generalTransform.Transform(new Point(btnShowPopup.RenderSize.Width, 0));
            Point bottomLeft = generalTransform.Transform(new Point(0, btnShowPopup.RenderSize.Height));
            Point bottomRight = generalTransform.Transform(new Point(btnShowPopup.RenderSize.Width, btnShowPopup.RenderSize.Height));
            popDateTime.VerticalOffset = 0;
            popDateTime.HorizontalOffset = topLeft.X;
            popDateTime.IsOpen = true;
        }

        /// <summary>
        /// The popup closes as soon as the pointer leaves the calendar, even when no date was
        /// picked.
        /// </summary>
        void cr_MouseLeave(object sender, MouseEventArgs e)
        {
            popDateTime.IsOpen = false;
        }


        /// <summary>
        /// Writes the picked date with ShortDatePattern and closes the popup; a cleared selection
        /// leaves the text as it was.
        /// </summary>
        void cr_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            var c = sender as System.Windows.Controls.Calendar;
            if (c.SelectedDate != null)
                txtDeliveryDate.Text = c.SelectedDate.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            popDateTime.IsOpen = false;
        }

        /// <summary>
        /// Accepts only text that matches ShortDatePattern exactly in the current culture; text in
        /// any other layout, or with a time added, is replaced by today's date.
        /// </summary>
        private void txtDeliveryDate_LostFocus(object sender, RoutedEventArgs e)
        {
            DateTime IsDate;
            string InputString = txtDeliveryDate.Text;

            if (DateTime.TryParseExact(InputString, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out IsDate))
            {
                // Do nothing
            }
            else
            {
                DateTime dt = System.DateTime.Now;

                txtDeliveryDate.Text = dt.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            }

        }

        #endregion

        #region Register Controls
        /// <summary>
        /// Exposes this control to host script as "Page", the name under which the host reaches
        /// SetCampignScheduleDate.
        /// </summary>
        private void RegisterControls()
        {
            System.Windows.Browser.HtmlPage.RegisterScriptableObject("Page", this);
        }
        #endregion
        /// <summary>
        /// Enables or disables Cancel and Schedule together.
        /// </summary>
        void ToggleButtons(bool status)
        {
            btnCancel.IsEnabled = status;
            btnScheduleCampaign.IsEnabled = status;

        }
        #region Page Settings
        /// <summary>
        /// Defaults to today in ShortDatePattern and a time ten minutes from now; opened at 14:25,
        /// the time control shows 14:35. The time control also holds a date, but only its time of
        /// day is used later.
        /// </summary>
        private void InitializePage()
        {
            DateTime dt = System.DateTime.Now;

            txtDeliveryDate.Text = dt.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);

            StartTimeControl.Value = dt.AddMinutes(10);
            popDateTime.IsOpen = false;
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs on the UI thread. Cancel is enabled again in every case; an error shows its
        /// message, a non-blank ConnectionResult is shown as the message and stops the flow, and
        /// only a blank result continues to checkChanges.
        /// </summary>
        void mcIntegrationService_CheckCRMConnectionCompleted(object sender, CheckCRMConnectionCompletedEventArgs e)
        {
            Dispatcher.BeginInvoke(() =>
            {

                btnCancel.IsEnabled = true;

                if (e.Error != null)
                {
                    drawMessage(getCustomExceptionMessage(e.Error.Message), false, string.Empty);
                }
                else if (!string.IsNullOrWhiteSpace(e.ConnectionResult))
                {
                    drawMessage(e.ConnectionResult, false, string.Empty);
                }
                else
                {
                    // The list handed to checkChanges is the one passed as user state when the
                    // connection check was started.
                    checkChanges((List<Guid>)e.UserState);
                }
            });
        }

    }
}
