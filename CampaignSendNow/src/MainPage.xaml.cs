/*
 * Drives a control on a CRM campaign form that sends a MailChimp campaign at once. The constructor
 * reads the CRM server URL and the campaign ids from the hosting page. It then loads the API key,
 * time-zone offset and organization service URL from a settings entity. Clicking Send fetches the
 * MailChimp campaign, stops if it is already sent or sending, then looks up the campaign's
 * marketing lists that have a workflow job. With no such lists or no gathered ids it sends through
 * MailChimp alone, unscheduling first if needed. Otherwise it collects member ids from several
 * list-member queries, checks the CRM connection and hands the ids to the integration service to
 * synchronize and send. Service callbacks reach the controls through the Dispatcher, and the
 * fields filled early are shared by the later steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

using TelriNia.Xrm.OrganizationService;
using CrmSdk = TelriNia.Xrm.OrganizationService;
using TelriNia.PowerMailChimp.SL;
using MarketingListSynchronize.MCIntegrationService;

namespace CampaignSendNow
{

public partial class MainPage : UserControl
{
	#region Class Variables

	/// <summary>
	/// Scheme of the URL the control was loaded from, such as http or https; passed to each
	/// PowerMailChimp instance and used to build service endpoints.
	/// </summary>
	private string _scheme = string.Empty;
	/// <summary>
	/// Filled from the 'orgserviceurl' setting in process and passed to the integration service for
	/// both the connection check and the sync.
	/// </summary>
	private string _orgServiceUrl = string.Empty;
	/// <summary>
	/// MailChimp API key from the 'apikey' setting. It stays empty until process runs, and a blank
	/// value collapses the Send button.
	/// </summary>
	private string _apiKey = "";
	private string _serverUrl = string.Empty;
	/// <summary>
	/// Schedule text received from the page through SetCampignScheduleDate, expected as M/d/yyyy
	/// h:m tt; empty means the campaign is not scheduled.
	/// </summary>
	private string _campSchDate = "";
	/// <summary>
	/// MailChimp campaign id read from crmForm.ObjectId; every MailChimp call and the integration
	/// service use it.
	/// </summary>
	private string _campId = "";
	private string _listName = "";
	/// <summary>
	/// First campaign MailChimp returned for _campId, set in PopulateCampaignList and read by
	/// sendCampaign and runActivationConnectService, which assume it is not null.
	/// </summary>
	private CampaignData _currentCampaign = null;
	/// <summary>
	/// Current MailChimp client. A new instance is made before each call chain, so only the
	/// handlers added to that instance fire for its replies.
	/// </summary>
	PowerMailChimp mc = null;

	/// <summary>
	/// Minutes from the 'tzoffset' setting, 0 if missing or not an integer; subtracted from the
	/// current time in addTimeZoneOffsetToDate.
	/// </summary>
	private int _tzOffset = 0;
	private int _memberCount = 0;
	/// <summary>
	/// Counts the member queries still outstanding. Each completed gatherAllMembers and
	/// gatherMLICMs call decrements it.
	/// </summary>
	private int _queryCount = 0;
	/// <summary>
	/// True when the MailChimp status is schedule; runActivationUpdate then unschedules the
	/// campaign before sending it.
	/// </summary>
	private bool _toCancel = false;
	/// <summary>
	/// Set true after MailChimp or the integration service reports a successful send.
	/// </summary>
	private bool _sendSucceeded = false;
	/// <summary>
	/// CRM campaign id parsed from crmForm.guid; it filters the campaignitem link when the
	/// marketing lists are looked up.
	/// </summary>
	private Guid _campaignID = Guid.Empty;
	/// <summary>
	/// Ids of the marketing lists found for the campaign, typed as object so GetAssociatedMLICMs
	/// can copy them straight into a condition's value collection.
	/// </summary>
	private List<object> marketingListIds=new List<object>();
	/// <summary>
	/// Member or list ids gathered by the query callbacks, later deduplicated and sent to the
	/// conversion service.
	/// </summary>
	private List<Guid> collectedIds = new List<Guid>(1000);
	/// <summary>
	/// Client from runCampaignSendNowWorkFlow, reused by GetAssociatedMLICMs, so that query can
	/// only run after the list lookup has started.
	/// </summary>
	private IOrganizationService _orgService;

	#endregion Class Variables

	#region Constructor

	public MainPage()
	{
		// Must run before anything else because it fills btnSendNow, txtcampSchDate and the other
		// control fields used below.
		InitializeComponent();
		
		// Registered before the page calls below so page script can already reach
		// SetCampignScheduleDate through the 'sendnow' object.
		registerScriptInterface();
		
		// Host and path of the CRM server, used later to build the integration service endpoint.
		_serverUrl = (string)HtmlPage.Window.Invoke("getCrmServerUrl");
		getCampaignId();
		// Asked for before showScheduleSendDate so that a date the page returns through
		// SetCampignScheduleDate can be shown.
		getCampaignDate();
		showScheduleSendDate();
		//get scheme
		_scheme = Application.Current.Host.Source.Scheme;
		
		// Started last; until process handles the reply, _apiKey is empty.
		RetriveMCApiKey();
	}
	#endregion Constructor

	#region Private Methods

	private void registerScriptInterface()
	{
		HtmlPage.RegisterScriptableObject("sendnow", this);
	}

	private void displayButtonIfConnected(bool display)
	{
		this.btnCancel.IsEnabled = display;
		this.btnSendNow.IsEnabled = display;
	}

	private void showScheduleSendDate()
	{
		if (!string.IsNullOrEmpty(_campSchDate))
		{
			try
			{
				// The text must match M/d/yyyy h:m tt exactly; a parse failure is swallowed below
				// and leaves the text block unchanged.
				DateTime scheduled = DateTime.ParseExact(_campSchDate, "M/d/yyyy h:m tt", System.Globalization.CultureInfo.InvariantCulture);
				// The parsed value is relabeled as UTC without shifting it, so the conversion on
				// the next line moves it into the browser's time zone.
				DateTime scheduledUtc = new DateTime(scheduled.Year, scheduled.Month, scheduled.Day, scheduled.Hour, scheduled.Minute, scheduled.Second, DateTimeKind.Utc);
				scheduled = convertUTCTimeToLocalTime(scheduledUtc);
				txtcampSchDate.Text = "Campaign is scheduled to send on " + scheduled.ToString() + " (local time).";
			}
			catch (Exception)
			{
			}
		}
		else
		{
			txtcampSchDate.Text = "Campaign is not scheduled.";
		}
	}

	/// <summary>
	/// Starts an asynchronous RetrieveMultiple on the settings entity for the name and value
	/// columns; process handles the reply.
	/// </summary>
	private void RetriveMCApiKey()
	{
		try
		{
			CrmSdk.QueryExpression queryExpression = new CrmSdk.QueryExpression();
			queryExpression.EntityName = "new_powermailchimpsetting";
			queryExpression.ColumnSet = new CrmSdk.ColumnSet { Columns = new System.Collections.ObjectModel.ObservableCollection<string> { "new_name", "new_value" } };


			CrmSdk.OrganizationRequest request = new CrmSdk.OrganizationRequest
			{
				RequestName = "RetrieveMultiple",
			};

			request["Query"] = queryExpression;

			IOrganizationService orgService = ServiceUtility.GetSoapService();
			// The client is passed as the async state so process can call EndExecute on the same
			// instance.
			orgService.BeginExecute(request, process, orgService);
		}
		catch (Exception ex)
		{
			string message = createMessageTitle("ERROR: " + ex.Message);
			displayMessage(message, false, string.Empty);
		}
	}

	/// <summary>
	/// Puts the fixed error heading, two line breaks, then the given text, so 'ERROR: x' is shown
	/// below the heading.
	/// </summary>
	private string createMessageTitle(string message)
	{
		//create message
		string msgTitle = "PowerMailChimp Integration received an error:";
		return msgTitle + Environment.NewLine + Environment.NewLine + message;
	}

	/// <summary>
	/// Runs in the service callback, so every UI change is queued through the Dispatcher. Setting
	/// names are matched case-insensitively, and a later row with the same name overwrites an
	/// earlier one. A row whose name is null throws and lands in the catch.
	/// </summary>
	private void process(IAsyncResult asyncResult)
	{
		try
		{
			var orgService = (IOrganizationService)asyncResult.AsyncState;

			// Obtain the response from the server.
			CrmSdk.OrganizationResponse response = orgService.EndExecute(asyncResult);

			// Cast the response as a collection of entity objects.
			EntityCollection querySettings = (EntityCollection)response["EntityCollection"];

			// No settings rows means no key, so the same message as for a blank key is shown and
			// Send is hidden.
			if (querySettings.Entities.Count == 0)
			{
				string message = createMessageTitle("ERROR: "+ "invalid api key");
				Dispatcher.BeginInvoke(() => { displayMessage(message, false,string.Empty); });
				Dispatcher.BeginInvoke(new Action(() =>
				{
					btnSendNow.Visibility = System.Windows.Visibility.Collapsed;
				}));
				return;
			}

			foreach (Entity queryEntity in querySettings.Entities)
			{
				if (queryEntity.GetAttributeValue<string>("new_name").ToLower() == "apikey")
				{
					_apiKey = queryEntity.GetAttributeValue<string>("new_value");
				}

				if (queryEntity.GetAttributeValue<string>("new_name").ToLower() == "tzoffset")
				{
					string val = queryEntity.GetAttributeValue<string>("new_value");
					// A value that is not an integer, such as '90m', leaves an offset of 0.
					if (!int.TryParse(val, out _tzOffset)) _tzOffset = 0;
				}

				if (queryEntity.GetAttributeValue<string>("new_name").ToLower() == "orgserviceurl")
				{
					_orgServiceUrl = queryEntity.GetAttributeValue<string>("new_value");
				}
			}

			// A key row that exists but is blank or whitespace is treated the same as a missing
			// one.
			if (string.IsNullOrWhiteSpace(_apiKey))
			{
				string message = createMessageTitle("ERROR: "+ "invalid api key");
				Dispatcher.BeginInvoke(() => { displayMessage(message, false,string.Empty); });
				Dispatcher.BeginInvoke(new Action(() =>
				{
					btnSendNow.Visibility = System.Windows.Visibility.Collapsed;
				}));
				return;
			}
		}
		catch (Exception ec)
		{
			string message = createMessageTitle("ERROR: " + ec.Message);
			Dispatcher.BeginInvoke(new Action(() =>
				{
					displayMessage(message, false, string.Empty);
				}));
		}
	}

	private void getCampaignId()
	{
		try
		{
			// ObjectId is the MailChimp campaign id and guid the CRM campaign id. If either cannot
			// be read, the error is shown and _campaignID stays Guid.Empty.
			_campId = (string)HtmlPage.Window.Eval("crmForm.ObjectId");
			string gid = (string)HtmlPage.Window.Eval("crmForm.guid");
			_campaignID = new Guid(gid);
		}
		catch (Exception ex)
		{
			string message = createMessageTitle("ERROR: " + ex.Message);
			displayMessage(message, false,string.Empty);
		}
	}

	private void getCampaignDate()
	{
		// Asks the page for the schedule date; the value is expected back through the scriptable
		// SetCampignScheduleDate.
		HtmlPage.Window.Invoke("GetCampDateScheduleValue");
	}

	/// <summary>
	/// Reachable from page script through the 'sendnow' object registered in the constructor.
	/// </summary>
	[ScriptableMember()]
	public void SetCampignScheduleDate(string campScheduleDate)
	{
		_campSchDate = campScheduleDate;
	}
	
	/// <summary>
	/// Shows the loading state, then starts the campaign lookup for _campId on a fresh client.
	/// </summary>
	private void getCampaigns(string apiKey)
	{
		UnDisplayMessageBox();
		displayMessage(string.Empty, true, "Loading ...");
		mc = new PowerMailChimp(apiKey.ToString(),_scheme);		
		
		// The call is queued, so the handler attached on the next line is in place before the
		// request is made.
		Dispatcher.BeginInvoke(new Action(() => { mc.Campaigns(_campId); }));

		mc.evtListCampaigns += new PowerMailChimp.dlgListCampaigns(mc_evtListCampaigns);
	}

	private void mc_evtListCampaigns(CampaignList campaignsList)
	{
		// A non-empty Error stops the flow and hides Send; otherwise the result is handled on the
		// UI thread.
		if (!string.IsNullOrWhiteSpace(campaignsList.Error))
		{

			string msg = createMessageTitle(campaignsList.Error);
			Dispatcher.BeginInvoke(new Action(() =>
			{
				displayMessage(msg, false,string.Empty);
			}));
			Dispatcher.BeginInvoke(() => { btnSendNow.Visibility = System.Windows.Visibility.Collapsed; });

		}

		else
		{
			Dispatcher.BeginInvoke(new Action(() =>
				{
                   PopulateCampaignList(campaignsList);

				}));
		}
	}

    /// <summary>
    /// Called on the UI thread. A match goes straight on to sendCampaign with the loaded key.
    /// </summary>
    private void PopulateCampaignList(CampaignList campaignList) {
        if (campaignList.Data != null && campaignList.Data.Count > 0)
        {
            // Only the first campaign returned for _campId is used.
            _currentCampaign = campaignList.Data[0];

            sendCampaign(_apiKey);
        }
        else
        {
            displayMessage(createMessageTitle("ERROR: " + "Campaign not found in MailChimp."), false, string.Empty);
            // Send was hidden by the click, so it is shown again when no campaign is found.
            btnSendNow.Visibility = Visibility.Visible;
        }
    }

	/// <summary>
	/// Flattens the campaign's segment options into form-style keys. Condition 0 with field
	/// 'email', op 'eq' and array values 'a' and 'b' gives conditions[0][field], conditions[0][op],
	/// conditions[0][value][0] and conditions[0][value][1]. A non-array condition keeps only its
	/// first value as conditions[0][value], and adds no value key when Values is null or empty.
	/// </summary>
	private Dictionary<string, string> GetSegmentOptions() {
		Dictionary<string, string> dictSegmentOptions = new Dictionary<string, string>();
		if (_currentCampaign != null && _currentCampaign.SegmentOptions != null) {
			var segmentOptions = _currentCampaign.SegmentOptions;
			for (int s = 0; s < segmentOptions.Count; s++) {
				// Match OR becomes 'any'; any other match becomes 'all'.
				dictSegmentOptions.Add("match", ((segmentOptions[s].Match == TelriNia.PowerMailChimp.SL.Types.Campaign.Match.OR)? "any" : "all"));
				var conditions = segmentOptions[s].Conditions;
				for (int c = 0; c < conditions.Count; c++) {
					var condition = conditions[c];
					dictSegmentOptions.Add(String.Format("conditions[{0}][field]", c), condition.Field);
					dictSegmentOptions.Add(String.Format("conditions[{0}][op]", c), condition.Op);
					var values = condition.Values;
					if (condition.ValueIsArray) {
						for (int i = 0; i < values.Count; i++) {
							dictSegmentOptions.Add(String.Format("conditions[{0}][value][{1}]", c, i), values[i]);
						}
					} else {
						if (values != null && values.Count > 0) {
							dictSegmentOptions.Add(String.Format("conditions[{0}][value]", c), values[0]);
						}
					}
					if (!String.IsNullOrEmpty(condition.Extra)) {
						dictSegmentOptions.Add(String.Format("conditions[{0}][extra-{1}]", s, c), condition.Extra);
					}
				}
			}
		}
		return dictSegmentOptions;
	}

	/// <summary>
	/// Member results from the MailChimp client are moved onto the UI thread before use.
	/// </summary>
	private void mc_evtListlistMembers(List<MCUserInformation> memberList)
	{
		Dispatcher.BeginInvoke(new Action(() =>
		{
			proccessLoadedMailChimpLists(memberList);
		}));
	}

	/// <summary>
	/// Records the member count, then asks MailChimp for the campaign's list so its name can be
	/// kept in _listName.
	/// </summary>
	private void proccessLoadedMailChimpLists(List<MCUserInformation> memberList)
	{
		_memberCount = memberList.Count;

		var opts = new Dictionary<string, string>();
		// Reads _currentCampaign.ListId, so a campaign must already be loaded.
		opts.Add("list_id",_currentCampaign.ListId);
		Dispatcher.BeginInvoke(new Action(() =>
		{
			mc.Lists(opts);
		}));

		mc.evtLists+= new PowerMailChimp.dlgLists(mc_evtListMemberInfo);

	}

	private void mc_evtListMemberInfo(TelriNia.PowerMailChimp.SL.MCList list)
	{
		Dispatcher.BeginInvoke(new Action(() =>
		{
			proccessMailChimpList(list);
		}));
	}

	private void proccessMailChimpList(TelriNia.PowerMailChimp.SL.MCList list)
	{
		// Only the first returned list's name is kept; a null or empty result leaves _listName as
		// it was.
		if (list != null && list.Data != null && list.Data.Count > 0)
		{
			_listName = list.Data[0].Name;
		}
	}

	/// <summary>
	/// ConvertTime shifts a Local-kind value by the browser's offset into UTC; a Utc-kind value
	/// comes back unchanged.
	/// </summary>
	private DateTime getUtcTimeFromLocalTime(DateTime datetime)
	{
		return TimeZoneInfo.ConvertTime(datetime, TimeZoneInfo.Utc);
	}

	private DateTime convertUTCTimeToLocalTime(DateTime datetime)
	{
		return TimeZoneInfo.ConvertTime(datetime, TimeZoneInfo.Local);
	}

	/// <summary>
	/// Subtracts _tzOffset minutes: an offset of 120 moves the time two hours earlier, and -60
	/// moves it one hour later.
	/// </summary>
	private DateTime addTimeZoneOffsetToDate(DateTime datetime)
	{
		return datetime.AddMinutes(_tzOffset * -1);
	}

	private void btnSendNow_Click(object sender, RoutedEventArgs e)
	{
		// Hiding Send first prevents a second click while the chain of asynchronous calls runs.
		this.btnSendNow.Visibility = Visibility.Collapsed;
		    getCampaigns(_apiKey);

	}

	private void btnCancel_Click(object sender, RoutedEventArgs e)
	{
		// Only asks the page to unlock its Save button; requests already started go on.
		HtmlPage.Window.Invoke("UnLockSavebutton");
	}

	/// <summary>
	/// Decides from the MailChimp status whether to send. Sent or sending stop with a message,
	/// schedule marks the campaign for unscheduling, and any other status goes straight on.
	/// </summary>
	private void sendCampaign(string apiKey)
	{
		// An empty MailChimp id stops here before _currentCampaign is read.
		if (string.IsNullOrEmpty(_campId))
		{
			string message = createMessageTitle("ERROR: " + "invalid campaign id");
			displayMessage(message, false,string.Empty);
		}
		else
		{
			// Statuses are compared with the enum member names, for example
			// Campaign_Status.sending gives 'sending'.
			if (!string.IsNullOrEmpty(_currentCampaign.Status) && (_currentCampaign.Status == Campaign_Status.sent.ToString() || _currentCampaign.Status == Campaign_Status.sending.ToString()))
			{
				if (_currentCampaign.Status == Campaign_Status.sending.ToString())
				{
					string message = createMessageTitle("ERROR: " + "Campaign is in sending state.");
					displayMessage(message, false, string.Empty);
				}
				else
				{
					string message = createMessageTitle("ERROR: " + "Campaign has already been sent.");
					displayMessage(message, false, string.Empty);
				}
			}
			else
			{
				// A null or empty status also reaches this branch and clears _toCancel.
				if (_currentCampaign.Status == Campaign_Status.schedule.ToString())
				{
					_toCancel = true;
				}
				else
				{
					_toCancel = false;
				}
				runCampaignSendNowWorkFlow();
			}
		}
	}

	/// <summary>
	/// On a successful unschedule a new client sends the campaign now; on failure MailChimp's
	/// message is shown and nothing is sent.
	/// </summary>
	private void mc_evtListCampaignUnSchedule(TelriNia.PowerMailChimp.SL.CampaignResult cResult)
	{
		try
		{
			if (cResult.Success == true)
			{
				mc = new PowerMailChimp(_apiKey.ToString(), _scheme);

				Dispatcher.BeginInvoke(new Action(() =>
				{
					mc.CampaignSendNow(_campId);
				}));
				mc.evtListCampaignSendNow += new PowerMailChimp.dlgListCampaignSendNow(mc_evtListCampaignSendNow);
			}

			else
			{
				string message = createMessageTitle("ERROR: " + cResult.Message);
				Dispatcher.BeginInvoke(() => { displayMessage(message, false, string.Empty); });
			}
		}
		catch (Exception ec)
		{
			string message = createMessageTitle(ec.Message);
			Dispatcher.BeginInvoke(() => { displayMessage(message, false, string.Empty); });
		}
	}



	private void mc_evtListCampaignSendNow(TelriNia.PowerMailChimp.SL.CampaignResult cResult)
	{
		Dispatcher.BeginInvoke(new Action(() =>
		{
			UpdateCampaignSendInfo(cResult);
		}));

	}

	/// <summary>
	/// Runs on the UI thread. On success the page's workflows are cancelled through script; on
	/// failure MailChimp's message is shown.
	/// </summary>
	private void UpdateCampaignSendInfo(TelriNia.PowerMailChimp.SL.CampaignResult cResult)
	{
		try
		{
			if (cResult.Success == true)
			{
				_sendSucceeded = true;

				displayMessage("PowerMailChimp Integration has successfully sent the campaign",false, string.Empty);
				cancelWorkFlows();
				
			}
			else
			{
				string message = createMessageTitle("ERROR: " + cResult.Message);
				displayMessage(message, false, string.Empty);

			}

		}
		catch (Exception ec)
		{
			string message = createMessageTitle(ec.Message);
			displayMessage(message, false, string.Empty);
		}
	}

	private void cancelWorkFlows()
	{
		HtmlPage.Window.Invoke("CANCELWorkFlows");
	}

	private void displayMessage(string message)
	{
		HtmlPage.Window.Invoke("DisplayMessage", message);
	}

	/// <summary>
	/// Writes txtMessage to the main text block, shows the progress bar and loading text only when
	/// displayLoading is true, and sets the loading text to message either way.
	/// </summary>
	private void displayMessage(string txtMessage, bool displayLoading, string message)
	{
		txtcampSchDate.Text = txtMessage;
		this.pgStatus.Visibility = displayLoading ? Visibility.Visible : Visibility.Collapsed;
		this.txtLoading.Visibility = displayLoading ? Visibility.Visible : Visibility.Collapsed;
		this.txtLoading.Text = message;
	}

	/// <summary>
	/// Clears the main text and shows the progress bar with empty loading text.
	/// </summary>
	private void UnDisplayMessageBox()
	{
		displayMessage("", true,string.Empty);
	}

	private void setFormLock(bool isLocked, bool lockSaveButton)
	{
		HtmlPage.Window.Invoke("lockForm", isLocked, lockSaveButton);
	}

	#endregion Private Methods

	#region ActivationLogic
	/// <summary>
	/// Queries marketing lists joined through campaignitem to this CRM campaign, keeping only lists
	/// whose workflowjobid is not null. The reply goes to runCSNMembers, and the client is kept in
	/// _orgService for GetAssociatedMLICMs.
	/// </summary>
	private void runCampaignSendNowWorkFlow()
	{
		try
		{
			QueryExpression qe = new QueryExpression()
			{
				EntityName = "list",
				ColumnSet = new ColumnSet { Columns = new System.Collections.ObjectModel.ObservableCollection<string> { "listid", "listname" } }
			};

			LinkEntity campaignLink = new LinkEntity
			{
				LinkFromEntityName = "list",
				LinkFromAttributeName = "listid",
				LinkToEntityName = "campaignitem",
				LinkToAttributeName = "listid"
			};

			ConditionExpression notNullCondition = new ConditionExpression { Operator = ConditionOperator.NotNull, AttributeName = "workflowjobid" };
			ConditionExpression campaignCondition = new ConditionExpression { Operator = ConditionOperator.Equal, AttributeName = "campaignid" };
			campaignCondition.Values.Add(_campaignID);

			FilterExpression linkFilter = new FilterExpression { FilterOperator = LogicalOperator.And };
			linkFilter.Conditions.Add(campaignCondition);
			campaignLink.LinkCriteria = linkFilter;
			qe.LinkEntities.Add(campaignLink);

			FilterExpression criteria = new FilterExpression { FilterOperator = LogicalOperator.And };
			criteria.Conditions.Add(notNullCondition);
			qe.Criteria = criteria;

			var request = new CrmSdk.OrganizationRequest { RequestName = "RetrieveMultiple" };
			request["Query"] = qe;

			_orgService = ServiceUtility.GetSoapService();
			_orgService.BeginExecute(request, runCSNMembers, _orgService);
		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
	}

	private void runCSNMembers(IAsyncResult asyncResult)
	{
		try
		{
			// A missing async state or a null response falls back to sending through MailChimp
			// alone.
			if (asyncResult != null && asyncResult.AsyncState != null)
			{
				CrmSdk.OrganizationResponse response = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);
				if (response != null)
				{
					CrmSdk.EntityCollection marketingLists = (CrmSdk.EntityCollection)response["EntityCollection"];
					// With no qualifying lists the integration service is skipped and
					// runActivationUpdate sends through MailChimp.
					if (marketingLists.Entities != null && marketingLists.Entities.Count == 0)
					{
						Dispatcher.BeginInvoke(() => { runActivationUpdate(); });
						return;
					}

					for (int i = 0; i < marketingLists.Entities.Count; i++)
					{
						Entity marketingList = marketingLists.Entities[i];
						Guid listId = marketingList.GetAttributeValue<Guid>("listid");
						marketingListIds.Add(listId);
					}

					// The list-member queries are queued onto the dispatcher, so they run on the
					// UI thread. This method runs in the organization service callback and blocks
					// below until they finish. The count, set before they are queued, holds
					// GetAssociatedMLICMs and each GetAssociatedMLMembers.
					_queryCount = marketingListIds.Count + 1;
					Dispatcher.BeginInvoke(() => { GetAssociatedMLICMs(); });
					for (int i = 0; i < marketingListIds.Count; i++)
					{
						// Declared inside the loop, so each queued lambda captures its own list id
						// rather than a shared variable.
						Guid activeMarketingListId = new Guid(marketingListIds[i].ToString());
						Dispatcher.BeginInvoke(() => { GetAssociatedMLMembers(activeMarketingListId); });
					}

					// Waits until every gatherAllMembers and gatherMLICMs callback has
					// decremented _queryCount, a failed one too.
					while (Interlocked.CompareExchange(ref _queryCount, 0, 0) > 0)
					{
					}

					if (collectedIds.Count > 0)
					{
						// Duplicates are removed because gatherMLICMs and gatherAllMembers can
						// each add the same entity id.
						List<Guid> memberIds = collectedIds.Distinct().ToList();
						Dispatcher.BeginInvoke(() => { CallConversionService(memberIds); });
					}
					else
					{
						// No gathered ids means nothing for the conversion service, so the send
						// goes through MailChimp directly.
						Dispatcher.BeginInvoke(() => { runActivationUpdate(); });
					}
				}
				else
				{
					Dispatcher.BeginInvoke(() => { runActivationUpdate(); });
				}
			}
			else
			{
				Dispatcher.BeginInvoke(() => { runActivationUpdate(); });
			}
		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false,string.Empty);
			});
		}
	}

	/// <summary>
	/// Sends through MailChimp alone. A scheduled campaign is unscheduled first and
	/// mc_evtListCampaignUnSchedule then sends it; otherwise CampaignSendNow is queued at once,
	/// before its handler is attached on the new client.
	/// </summary>
	private void runActivationUpdate()
	{
		mc = new PowerMailChimp(_apiKey.ToString(),_scheme);

		if (_toCancel)
		{
			Dispatcher.BeginInvoke(() => { mc.CampaignUnSchedule(_campId); });

			mc.evtListCampaignUnSchedule += new PowerMailChimp.dlgListCampaignUnSchedule(mc_evtListCampaignUnSchedule);
		}
		else
		{
			Dispatcher.BeginInvoke(() => { mc.CampaignSendNow(_campId); });

			mc.evtListCampaignSendNow += new PowerMailChimp.dlgListCampaignSendNow(mc_evtListCampaignSendNow);
		}
	}

	/// <summary>
	/// Hands the campaign ids and list ids to the integration service, which synchronizes and
	/// sends; the outcome arrives in mcIntegrationService_SynchronizeAndSendCampaignCompleted.
	/// </summary>
	private void runActivationConnectService(List<Guid> listIds)
	{
		try
		{
			displayMessage(string.Empty, true, "Processing, please wait...");
			string scheme = Application.Current.Host.Source.Scheme;
			BasicHttpBinding httpBinding = null;
			EndpointAddress endPoint = null;
			string[] urlPath = new string[] { scheme + Uri.SchemeDelimiter + _serverUrl };


			// Path.Combine with a single element returns it unchanged, so the endpoint is the
			// scheme, then ://, then _serverUrl.
			Uri uri = new Uri(System.IO.Path.Combine(urlPath));

			// Transport security is used only when the control itself was loaded over https.
			httpBinding = scheme == "https" ?
											new BasicHttpBinding(BasicHttpSecurityMode.Transport) :
											new BasicHttpBinding(BasicHttpSecurityMode.None);
			endPoint = new EndpointAddress(uri);
			// The sync allows six hours; the connection check in CallConversionService two.
			httpBinding.OpenTimeout = new TimeSpan(6, 0, 0);
			httpBinding.CloseTimeout = new TimeSpan(6, 0, 0);
			httpBinding.ReceiveTimeout = new TimeSpan(6, 0, 0);
			httpBinding.SendTimeout = new TimeSpan(6, 0, 0);

			// Same test that set _toCancel in sendCampaign: true only for status schedule.
			bool toCancel = _currentCampaign.Status == Campaign_Status.schedule.ToString();

			var listIdCollection = new ObservableCollection<Guid>(listIds.ToList());

			var mciClient = new MCIntegrationClient(httpBinding, endPoint);
			mciClient.SynchronizeAndSendCampaignCompleted += mcIntegrationService_SynchronizeAndSendCampaignCompleted;

			mciClient.SynchronizeAndSendCampaignAsync(_campId, _campaignID, listIdCollection, toCancel, _orgServiceUrl);
			displayMessage(@"Request to process campaign sent to the Conversion service. Please wait for response...", false,string.Empty);

			// The form is locked after the request starts; the completed handler unlocks it only
			// on an error or fault.
			Dispatcher.BeginInvoke(new Action(() =>
			{
				setFormLock(true, true);
			}));

		}
		catch (Exception er)
		{
			string message = createMessageTitle(er.Message);
			Dispatcher.BeginInvoke(new Action(() =>
			{
				displayMessage(message, false,string.Empty);
			}));
		}
	}

	/// <summary>
	/// An error or service fault unlocks the page form and shows its message; success sets
	/// _sendSucceeded, cancels the page's workflows and shows a throughput note.
	/// </summary>
	private void mcIntegrationService_SynchronizeAndSendCampaignCompleted(object sender, SynchronizeAndSendCampaignCompletedEventArgs e)
	{
		Dispatcher.BeginInvoke(new Action(() =>
		{
			string toDisp = string.Empty;

			if (e.Error != null)
			{
				toDisp = e.Error.Message;
				HtmlPage.Window.Invoke("unlockForm", false);
			}
			else if (e.mcIntegrationFault != null)
			{
				toDisp = e.mcIntegrationFault.Message;
				HtmlPage.Window.Invoke("unlockForm", false);
			}
			else
			{
				toDisp = "Campaign Scheduled to send on average of 100 recipients per second";

				_sendSucceeded = true;

				cancelWorkFlows();
			}
			displayMessage(toDisp,false, string.Empty);

		}));
	}
	#endregion activationlogic

    #region Process Campaign

	/// <summary>
	/// First step of the integration path: the service checks that it can reach CRM before any sync
	/// starts. Cancel stays disabled until the check completes.
	/// </summary>
	private void CallConversionService(List<Guid> listIds)
	{
		try
		{
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(string.Empty, true, @"Checking CRM connection...");
			});
			this.btnCancel.IsEnabled = false;

			string scheme = Application.Current.Host.Source.Scheme;
			BasicHttpBinding httpBinding = null;
			EndpointAddress endPoint = null;
			string[] urlPath = new string[] { scheme + Uri.SchemeDelimiter + _serverUrl };


			Uri uri = new Uri(System.IO.Path.Combine(urlPath));

			httpBinding = scheme == "https" ?
											new BasicHttpBinding(BasicHttpSecurityMode.Transport) :
											new BasicHttpBinding(BasicHttpSecurityMode.None);
			endPoint = new EndpointAddress(uri);
			httpBinding.OpenTimeout = new TimeSpan(2, 0, 0);
			httpBinding.CloseTimeout = new TimeSpan(2, 0, 0);
			httpBinding.ReceiveTimeout = new TimeSpan(2, 0, 0);
			httpBinding.SendTimeout = new TimeSpan(2, 0, 0);


			MCIntegrationClient mciClient = new MCIntegrationClient(httpBinding, endPoint);
			mciClient.CheckCRMConnectionCompleted += mcIntegrationService_CheckCRMConnectionCompleted;
			// The completed handler casts e.UserState back to List<Guid>, so the ids passed here
			// must stay a List<Guid>.
			mciClient.CheckCRMConnectionAsync(_orgServiceUrl, listIds);
		}
		catch (Exception er)
		{
			string message = createMessageTitle(er.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
	}

	/// <summary>
	/// A non-empty ConnectionResult is treated as failure text and shown; only an empty one with no
	/// error moves on to the sync.
	/// </summary>
	private void mcIntegrationService_CheckCRMConnectionCompleted(object sender, CheckCRMConnectionCompletedEventArgs e)
	{
		Dispatcher.BeginInvoke(() =>
		{
			this.btnCancel.IsEnabled = true;

			if (e.Error != null) displayMessage(createMessageTitle(e.Error.Message), false, string.Empty);
			else if (!string.IsNullOrWhiteSpace(e.ConnectionResult)) displayMessage(e.ConnectionResult, false, string.Empty);
			else runActivationConnectService((List<Guid>)e.UserState);
		});
	}

	/// <summary>
	/// Queries the members of one list, newest first by createdon; gatherAllMembers reads only the
	/// first row of the reply.
	/// </summary>
	private void GetAssociatedMLMembers(Guid activeMarketingListId)
	{
		try
		{
			QueryExpression qe = new QueryExpression()
			{
				EntityName = "listmember",
				ColumnSet = new ColumnSet { Columns = new System.Collections.ObjectModel.ObservableCollection<string> { "new_name", "createdon", "entityid" } }
			};

			LinkEntity listLink = new LinkEntity
			{
				LinkFromEntityName = "listmember",
				LinkFromAttributeName = "entityid",
				LinkToEntityName = "list",
				LinkToAttributeName = "listid"
			};

			// With one value, In acts as an equality test on listid.
			ConditionExpression listCondition = new ConditionExpression { Operator = ConditionOperator.In, AttributeName = "listid" };
			listCondition.Values.Add(activeMarketingListId);

			FilterExpression linkFilter = new FilterExpression { FilterOperator = LogicalOperator.And };
			linkFilter.Conditions.Add(listCondition);
			listLink.LinkCriteria = linkFilter;
			qe.LinkEntities.Add(listLink);

			qe.Orders = new ObservableCollection<CrmSdk.OrderExpression> { new CrmSdk.OrderExpression { AttributeName = "createdon", OrderType = CrmSdk.OrderType.Descending } };

			var request = new CrmSdk.OrganizationRequest { RequestName = "RetrieveMultiple" };
			request["Query"] = qe;

			// MarketingListId is set on this query's own client so that gatherAllMembers can read
			// which list the reply belongs to.
			var orgService = (OrganizationServiceClient)ServiceUtility.GetSoapService();
			orgService.MarketingListId = activeMarketingListId;
			IOrganizationService service = orgService;
			service.BeginExecute(request, gatherAllMembers, service);
		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
	}

	/// <summary>
	/// Runs once for each list query. When the list has members, the newest member's id is added
	/// only if it was created before the adjusted current time. When the list has none, the list id
	/// itself is added.
	/// </summary>
	private void gatherAllMembers(IAsyncResult asyncResult)
	{
		try
		{
			Guid activeMarketingListId = Guid.Empty;
			if (asyncResult != null && asyncResult.AsyncState != null)
			{
				OrganizationServiceClient os = (OrganizationServiceClient)asyncResult.AsyncState;
				activeMarketingListId = os.MarketingListId;

				CrmSdk.OrganizationResponse response = ((IOrganizationService)asyncResult.AsyncState).EndExecute(asyncResult);

				if (response != null)
				{
					CrmSdk.EntityCollection listMembers = (CrmSdk.EntityCollection)response["EntityCollection"];
					if (listMembers.Entities != null && listMembers.Entities.Count > 0)
					{
						Entity member = listMembers.Entities[0];
						Guid listMemberId = Guid.Empty;
						if (member.Attributes.ContainsKey("entityid") && member["entityid"] != null)
						{
							EntityReference er = (EntityReference)member["entityid"];
							listMemberId = er.Id;
						}

						if (member.Attributes.ContainsKey("createdon") && member["createdon"] != null)
						{
							DateTime createdOn = (DateTime)member["createdon"];
							DateTime utcNow = DateTime.Now;
							// Current time minus _tzOffset minutes, then converted to UTC: with
							// offset 60 and a browser at UTC+2, 14:00 local becomes 13:00 local,
							// then 11:00 UTC.
							utcNow = addTimeZoneOffsetToDate(utcNow);
							utcNow = getUtcTimeFromLocalTime(utcNow);
							// CompareTo compares ticks and ignores Kind; a member created at or
							// after the adjusted time is left out.
							if (utcNow.CompareTo(createdOn) > 0)
							{
								if (listMemberId != Guid.Empty)
								{
									lock (collectedIds) { collectedIds.Add(listMemberId); }
								}
							}
						}
					}

					else if (activeMarketingListId != Guid.Empty)
					{
						lock (collectedIds) { collectedIds.Add(activeMarketingListId); }
					}
				}
			}

		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
		finally
		{
			// Every member query, a failed one too, must reach this decrement, or the wait
			// loop in runCSNMembers never exits.
			Interlocked.Decrement(ref _queryCount);
		}
	}

	/// <summary>
	/// One query over all found lists at once, selecting list members whose createdon is null;
	/// gatherMLICMs adds each of their ids.
	/// </summary>
	private void GetAssociatedMLICMs()
	{
		try
		{
			QueryExpression qe = new QueryExpression()
			{
				EntityName = "listmember",
				ColumnSet = new ColumnSet { Columns = new System.Collections.ObjectModel.ObservableCollection<string> { "new_name", "createdon", "entityid" } }
			};

			LinkEntity listLink = new LinkEntity
			{
				LinkFromEntityName = "listmember",
				LinkFromAttributeName = "entityid",
				LinkToEntityName = "list",
				LinkToAttributeName = "listid"
			};

			ConditionExpression createdOnCondition = new ConditionExpression { Operator = ConditionOperator.Null, AttributeName = "createdon" };
			ConditionExpression listCondition = new ConditionExpression { Operator = ConditionOperator.In, AttributeName = "listid" };
			// The values are copied from marketingListIds, so this query must be built after
			// runCSNMembers has filled marketingListIds.
			listCondition.Values = new ObservableCollection<object>(marketingListIds);

			FilterExpression linkFilter = new FilterExpression { FilterOperator = LogicalOperator.And };
			linkFilter.Conditions.Add(listCondition);
			listLink.LinkCriteria = linkFilter;
			qe.LinkEntities.Add(listLink);

			// The Or filter holds a single condition, so it only requires createdon to be null.
			FilterExpression criteria = new FilterExpression { FilterOperator = LogicalOperator.Or };
			criteria.Conditions.Add(createdOnCondition);
			qe.Criteria = criteria;

			var request = new CrmSdk.OrganizationRequest { RequestName = "RetrieveMultiple" };
			request["Query"] = qe;

			// Reuses _orgService, which runCampaignSendNowWorkFlow set before its lookup started,
			// so it is set by the time this queued call runs.
			_orgService.BeginExecute(request, gatherMLICMs, _orgService);
		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
	}

	/// <summary>
	/// Adds the entityid of every returned member; rows without one are skipped.
	/// </summary>
	private void gatherMLICMs(IAsyncResult asyncResult)
	{
		try
		{
			// Obtain the response from the server.
			if (asyncResult != null && asyncResult.AsyncState != null)
			{
				var orgService = (IOrganizationService)asyncResult.AsyncState;
				CrmSdk.OrganizationResponse response = orgService.EndExecute(asyncResult);

				if (response != null)
				{
					// Cast the response as a collection of entity objects.
					CrmSdk.EntityCollection listMembers = (CrmSdk.EntityCollection)response["EntityCollection"];
					if (listMembers.Entities != null && listMembers.Entities.Count > 0)
					{
						foreach (Entity member in listMembers.Entities)
						{
							Guid listMemberId = Guid.Empty;
							if (member.Attributes.ContainsKey("entityid") && member["entityid"] != null)
							{
								EntityReference er = (EntityReference)member["entityid"];
								listMemberId = er.Id;
							}
							// Ids are added to collectedIds from the callback thread while other
							// callbacks may also be adding, so each add takes its lock.
							if (listMemberId != Guid.Empty)
								lock (collectedIds) { collectedIds.Add(listMemberId); }
						}
					}
				}
			}

		}
		catch (Exception e)
		{
			string message = createMessageTitle("ERROR: " + e.Message);
			Dispatcher.BeginInvoke(() =>
			{
				displayMessage(message, false, string.Empty);
			});
		}
		finally
		{
			// Counted as finished even after an exception, the same as in gatherAllMembers.
			Interlocked.Decrement(ref _queryCount);
		}
	}

	#endregion Process Campaign
}

}
