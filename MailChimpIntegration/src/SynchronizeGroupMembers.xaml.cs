/*
 * Synchronizes the members of a CRM marketing list with one interest group of a MailChimp list,
 * from a Silverlight control hosted in a CRM form. The constructor reads the form fields and
 * starts a chain of asynchronous calls, each continued by its callback: API key lookup, merge
 * variable check, member query, interest grouping lookup or creation, member comparison and a
 * batch subscribe. Members come either from the parties of one activity or from a stored FetchXml
 * query, with a second lookup for records that lack name or e-mail columns. The steps share state
 * through the private fields, chiefly _apiKey, _listId, _marketingGroup, _entityType,
 * _interestGroupingId, _crmEntities and _noMembersFound. Callbacks send UI work through
 * Dispatcher.BeginInvoke, and most failures show an alert and close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using TelriNia.PowerMailChimp.SL;
using TelriNia.Xrm.OrganizationService;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using EmbeddedResources;

namespace MailChimpIntegration
{
    public partial class SynchronizeGroupMembers : UserControl
    {

        #region Private members

        /// <summary>
        /// MailChimp API key read from the CRM settings records.
        /// </summary>
        private string _apiKey = string.Empty;
        /// <summary>
        /// Id of the MailChimp list, read from the form field new_mailchimp_list_id and passed to
        /// every PowerMailChimp call; an empty value stops the control in the constructor.
        /// </summary>
        private string _listId = string.Empty;
        /// <summary>
        /// Name of our interest group inside the grouping named by _interestGroupingName; it is
        /// stamped on every CRM record and matched exactly against MailChimp group names.
        /// </summary>
        private string _marketingGroup = string.Empty;

        /// <summary>
        /// Type of the records to synchronize: 1 contacts, 2 leads, 4 users.
        /// </summary>
        int _entityType = int.MinValue;

        /// <summary>
        /// List of records returned.
        /// </summary>
        List<SubscriberRecord> _crmEntities = new List<SubscriberRecord>();
        
        /// <summary>
        /// Name of the MailChimp interest grouping used to link records with CRM marketing lists.
        /// </summary>
        private string _interestGroupingName = "Marketing Lists";

        /// <summary>
        /// ID of the interest grouping after it has been fetched.
        /// </summary>
        int _interestGroupingId = int.MinValue;

        /// <summary>
        /// Scheme of the CRM server url.
        /// </summary>
        string _serverScheme = string.Empty;

        /// <summary>
        /// Set when the selected list returned no members.
        /// </summary>
        private bool _noMembersFound = false;

        #endregion

        /// <summary>
        /// Object constructor.
        /// </summary>
        public SynchronizeGroupMembers()
        {
            // required to initialize silverlight controls
            InitializeComponent();

            // get the list id for the selected mailing list
            _listId = (string)HtmlPage.Window.Eval("crmForm.all.new_mailchimp_list_id.value");

            // get the server url as either http:// or https://
            _serverScheme = ServiceUtility.GetServerBaseUrl().Scheme;

            // With no list id, the user is told and the window closes. None of the later steps
            // start, so _marketingGroup and _entityType keep their defaults.
            if (string.IsNullOrWhiteSpace(_listId))
            {
                MessageBox.Show("No MailChimp list id was found. Please verify that this integration has been configured correctly.", "Alert", MessageBoxButton.OK);
                HtmlPage.Window.Invoke("close");
            }
            else
            {
                // Read before any query is sent, so every callback that builds records can stamp
                // this group name on them.
                _marketingGroup = (string)HtmlPage.Window.Eval("crmForm.all.new_mailchimp_group.value");

                // get whether to use contacts, leads or users
                _entityType = Convert.ToInt32(HtmlPage.Window.Eval("crmForm.all.new_mailchimp_entity_type.DataValue"));

                #region Start with contacts or leads

                // Only the first request is sent here; every later step runs from the callback of
                // the one before it.
                QueryApiKey();

                #endregion 

            }

        }

        /// <summary>
        /// Query the CRM settings records for the MailChimp API key.
        /// </summary>
        void QueryApiKey()
        {
            try
            {
                // The entity name comes from the encoded string table and there is no criteria, so
                // every record of that entity is returned and the right one is picked in the
                // callback.
                var query = new QueryExpression { EntityName = EncodedStrings.ReadString(289) };
                // Only the setting's name and its value column are needed to find the key.
                query.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "name", "nvarchar" } };

                var request = new OrganizationRequest();
                // RetrieveMultiple goes through the generic OrganizationRequest, with the query
                // under the "Query" parameter; the same pattern is used for every CRM query below.
                request.RequestName = "RetrieveMultiple";
                request["Query"] = query;

                var service = ServiceUtility.GetSoapService();
                // The service is passed as the async state, so the callback calls EndExecute on
                // the same instance that began the request.
                service.BeginExecute(request, OnQueryApiKeyCompleted, service);
            }
            catch (Exception ex)
            {
                // This catch covers only building and sending the request; failures of the call
                // itself surface in OnQueryApiKeyCompleted. It runs from the constructor, on the
                // UI thread, so no Dispatcher is used.
                MessageBox.Show("Unable to get MailChimp Lists.  Please reconfigure this integration", "Alert", MessageBoxButton.OK);
                HtmlPage.Window.Invoke("close");
            }
        }

        /// <summary>
        /// Reads the MailChimp API key from the returned settings records.
        /// </summary>
        /// <param name="result">Query Results</param>
        private void OnQueryApiKeyCompleted(IAsyncResult result)
        {
            OrganizationResponse response;
            EntityCollection returnCollection;
            string mailChimpId;

            try
            {
                // EndExecute rethrows a failed call, which lands in the catch at the end of this
                // method.
                response = (result.AsyncState as IOrganizationService).EndExecute(result);
                returnCollection = (EntityCollection)response["EntityCollection"];

                mailChimpId = string.Empty;

                // No settings records at all ends the run; the message box and the close are both
                // sent to the UI thread through the Dispatcher.
                if (returnCollection.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show("Web API key not found, please reconfigure this integration", "Alert", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
                }
                else
                {
                    // The name comparison is case-insensitive through ToLower, and the first match
                    // wins. A record whose name is missing makes ToLower throw, which the catch
                    // turns into the connection error.
                    foreach (Entity entity in returnCollection.Entities)
                    {
                        if (entity.GetAttributeValue<string>("name").ToLower() == "max_mailchimp_integration_listid")
                        {
                            mailChimpId = entity.GetAttributeValue<string>("nvarchar");
                            break;
                        }
                    }

                    // With no matching record the key stays empty and the chain still goes on with
                    // it; this value is used as the API key by every PowerMailChimp instance
                    // below.
                    _apiKey = mailChimpId;

                    // set everything up
                    Dispatcher.BeginInvoke(DetermineProcessing);
                }
            }
            catch (Exception)
            {
                // Reached by any failure in the response handling above, including a record with a
                // missing name.
                Dispatcher.BeginInvoke(() => MessageBox.Show("Error connecting to the web API. ", "Alert", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
            }
        }

        /// <summary>
        /// Check the merge variables, then process the members of either a dynamic or a static list.
        /// </summary>
        void DetermineProcessing()
        {
            // This only sends the merge variable request; its callback runs on its own, so the
            // member processing below starts without waiting for it.
            ChimpListMergeVars();

            // The expression from the encoded table is evaluated in the host page and must yield a
            // bool; true takes the stored query path, false the activity party path.
            if ((bool)HtmlPage.Window.Eval(EncodedStrings.ReadString(1482)))
                ProcessDynamicListMembers();
            else
                ProcessSelectedMarketingMembers();
        }

        /// <summary>
        /// Process members linked to the selected list.
        /// </summary>
        private void ProcessSelectedMarketingMembers()
        {
            // Read again from the same form field the constructor used.
            _listId = (string)HtmlPage.Window.Eval("crmForm.all.new_mailchimp_list_id.value");

            var activityId = (string)HtmlPage.Window.Eval("crmForm.all.new_mailchimp_fetch.value");
            // Line breaks become spaces and outer whitespace is trimmed, so for example "abc\r\n"
            // becomes "abc " and then "abc" before it is used as the activity id.
            activityId = activityId.Replace("\r\n", " ").Replace("\r", " ").Trim();

            var qMem = new QueryExpression();
            var linkBase = new LinkEntity();
            // _entityType picks the member entity: contacts get one name column from the encoded
            // table plus the e-mail, while leads and users get first and last name. Any value
            // other than 1, 2 or 4 leaves the query without an entity name.
            if (_entityType == 1)
            {
                qMem.EntityName = "contact";
                qMem.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "contactid", EncodedStrings.ReadString(1977), "new_email_address" } };
                linkBase.LinkFromEntityName = "contact";
                linkBase.LinkFromAttributeName = "contactid";
            }
            else if (_entityType == 2)
            {
                qMem.EntityName = "lead";
                qMem.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "leadid", "firstname", "lastname", "new_email_address" } };
                linkBase.LinkFromEntityName = "lead";
                linkBase.LinkFromAttributeName = "leadid";
            }
            else if (_entityType == 4)
            {
                qMem.EntityName = "systemuser";
                qMem.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "systemuserid", "firstname", "lastname", "new_email_address" } };
                linkBase.LinkFromEntityName = "systemuser";
                linkBase.LinkFromAttributeName = "systemuserid";
            }

            // The join runs member record, then activityparty on partyid, then activitypointer on
            // activityid, so only records that are parties of the given activity come back.
            linkBase.LinkToEntityName = "activityparty";
            linkBase.LinkToAttributeName = "partyid";
            var activityLink = new LinkEntity();
            activityLink.LinkFromEntityName = "activityparty";
            activityLink.LinkFromAttributeName = "activityid";
            activityLink.LinkToEntityName = "activitypointer";
            activityLink.LinkToAttributeName = "activityid";

            var activityCondition = new ConditionExpression();
            activityCondition.AttributeName = "activityid";
            activityCondition.Operator = ConditionOperator.Equal;
            // The filter sits on the activitypointer link, so the join is limited to the one
            // activity read from the form.
            activityCondition.Values.Add(activityId);

            activityLink.LinkCriteria = new FilterExpression();
            activityLink.LinkCriteria.Conditions.Add(activityCondition);

            linkBase.LinkEntities.Add(activityLink);
            qMem.LinkEntities.Add(linkBase);

            // Distinct makes a record that is joined through several activity party rows of the
            // same activity come back only once, so it is not batched twice.
            qMem.Distinct = true;

            var req = new OrganizationRequest();
            req.RequestName = "RetrieveMultiple";
            req["Query"] = qMem;

            var service = ServiceUtility.GetSoapService();
            // OnQueryMarketingMembersForMailChimpCompleted continues with the result.
            service.BeginExecute(req, OnQueryMarketingMembersForMailChimpCompleted, service);
        }

        /// <summary>
        /// Collects the members of the selected list and moves on to the interest groupings.
        /// </summary>
        /// <param name="result"></param>
        private void OnQueryMarketingMembersForMailChimpCompleted(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection returnCollection = null;

            try
            {
                response = (result.AsyncState as IOrganizationService).EndExecute(result);
                returnCollection = (EntityCollection)response["EntityCollection"];

                // An empty result only sets the flag; the run still goes on to the groupings,
                // where the flag replaces grouping creation with a notice and adds a notice after
                // the member comparison.
                if (returnCollection.Entities.Count == 0)
                    _noMembersFound = true;

                foreach (Entity entity in returnCollection.Entities)
                {
                    // CRM leaves out empty columns. Records without an e-mail are skipped, and a
                    // missing name is sent empty.
                    if (string.IsNullOrWhiteSpace(entity.GetAttributeValue<string>("new_email_address")))
                        continue;

                    // For contacts the first name is sent empty and the encoded name column fills
                    // the last name. ID is always empty, OID holds the record's Guid, OType the
                    // entity type and MarketingGroups our group name.
                    if (_entityType == 1)
                    {
                        _crmEntities.Add(new SubscriberRecord(string.Empty,
                            entity.GetAttributeValue<string>(EncodedStrings.ReadString(1977)),
                            entity.GetAttributeValue<string>("new_email_address").ToString(),
                            string.Empty,
                            entity.GetAttributeValue<Guid>("contactid").ToString(),
                            _entityType,
                            _marketingGroup));
                    }
                    else if (_entityType == 2 || _entityType == 4)
                    {
                        // Leads and users share one branch; _entityType 2 reads the id from
                        // leadid, 4 from systemuserid.
                        _crmEntities.Add(new SubscriberRecord(entity.GetAttributeValue<string>("firstname"),
                            entity.GetAttributeValue<string>("lastname"),
                            entity.GetAttributeValue<string>("new_email_address").ToString(),
                            string.Empty,
                            entity.GetAttributeValue<Guid>(_entityType.Equals(2) ? "leadid" : "systemuserid").ToString(),
                            _entityType,
                            _marketingGroup));
                    }
                }

                // Called directly on the callback's thread, and only after every returned record
                // has been added to _crmEntities.
                ChimpInterestGroupings();
            }
            catch (Exception ex)
            {
                // The service message is appended to the alert before the window closes.
                Dispatcher.BeginInvoke(() => MessageBox.Show("Error connecting to export data.  Please review your data. " + ex.Message, "Alert", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
            }
        }

        /// <summary>
        /// Process members from a dynamic list by looking up its FetchXml query.
        /// </summary>
        private void ProcessDynamicListMembers()
        {
            var activityId = (string)HtmlPage.Window.Eval("crmForm.all.new_mailchimp_fetch.value");
            // The same line break and trim cleanup as in ProcessSelectedMarketingMembers, so both
            // paths read the same id.
            activityId = activityId.Replace("\r\n", " ").Replace("\r", " ").Trim();

            var query = new QueryExpression { EntityName = "activitypointer" };
            // The single column, named in the encoded table, holds the stored FetchXml read in
            // OnQueryListFetchXmlCompleted.
            query.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { EncodedStrings.ReadString(2443) } };

            var condition = new ConditionExpression();
            condition.AttributeName = "activityid";
            condition.Operator = ConditionOperator.Equal;
            condition.Values.Add(activityId);

            var filter = new FilterExpression();
            filter.Conditions.Add(condition);
            // The condition is on activitypointer's primary id, so at most one record matches.
            query.Criteria = filter;

            var req = new OrganizationRequest();
            req.RequestName = "RetrieveMultiple";
            req["Query"] = query;

            var service = ServiceUtility.GetSoapService();
            // OnQueryListFetchXmlCompleted reads the stored query from the result.
            service.BeginExecute(req, OnQueryListFetchXmlCompleted, service);
        }

        /// <summary>
        /// Reads the FetchXml query of the dynamic list and runs it.
        /// </summary>
        /// <param name="result"></param>
        private void OnQueryListFetchXmlCompleted(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection returnCollection = null;
            string fetchXml;

            try
            {
                response = (result.AsyncState as IOrganizationService).EndExecute(result);
                returnCollection = (EntityCollection)response["EntityCollection"];

                // No activity with that id ends the run with the alert from the encoded table and
                // closes the window.
                if (returnCollection.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show(EncodedStrings.ReadString(2928), "Alert", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
                }
                else
                {
                    fetchXml = string.Empty;

                    foreach (Entity entity in returnCollection.Entities)
                    {
                        // The loop keeps the value from the last record; with the filter on the
                        // primary id that is the only one.
                        fetchXml = entity.GetAttributeValue<string>(EncodedStrings.ReadString(2443)).ToString();
                    }

                    // The query text is captured by the lambda, and the next request is sent from
                    // the UI thread.
                    Dispatcher.BeginInvoke(() => RetrieveFetchMembers(fetchXml));
                }
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(EncodedStrings.ReadString(4617) + ex.Message, "Alert", MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Runs the FetchXml query of a dynamic list.
        /// </summary>
        /// <param name="fetchXml"></param>
        private void RetrieveFetchMembers(string fetchXml)
        {
            var fetch = new FetchExpression();
            // The stored FetchXml is run as it stands, so which columns come back depends on how
            // that query was saved; OnRetrieveFetchMembersCompleted deals with missing ones.
            fetch.Query = fetchXml;

            var req = new OrganizationRequest();
            req.RequestName = "RetrieveMultiple";
            req["Query"] = fetch;

            var service = ServiceUtility.GetSoapService();
            // OnRetrieveFetchMembersCompleted sorts the returned records.
            service.BeginExecute(req, OnRetrieveFetchMembersCompleted, service);
        }

        /// <summary>
        /// Evaluates the dynamic list records.  Records lacking name or e-mail columns are looked up again.
        /// </summary>
        /// <param name="result"></param>
        private void OnRetrieveFetchMembersCompleted(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection returnCollection = null;
            List<object> entityIds = null;

            try
            {
                response = (result.AsyncState as IOrganizationService).EndExecute(result);
                returnCollection = (EntityCollection)response["EntityCollection"];

                // A stored query that returns nothing ends the run and closes the window.
                if (returnCollection.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show("No records found. Check your list settings, please.", "Alert", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
                }
                else
                {
                    // Collects the ids of records whose result lacks a name or e-mail column, for
                    // one follow-up query.
                    entityIds = new List<object>();

                    foreach (Entity entity in returnCollection.Entities)
                    {
                        if (_entityType == 1)
                        {
                            // CRM leaves out empty or unrequested columns, so a missing key means
                            // the column was not returned or was blank. Such a record is queued
                            // for the second lookup by its id.
                            if (entity.Attributes.ContainsKey(EncodedStrings.ReadString(1977)) && entity.Attributes.ContainsKey("new_email_address"))
                            {
                                // A present but blank e-mail drops the record here; it is not
                                // queued again.
                                if (!string.IsNullOrWhiteSpace(entity.Attributes.GetItem("new_email_address").ToString()))
                                {
                                    _crmEntities.Add(new SubscriberRecord(string.Empty, entity.Attributes.GetItem(EncodedStrings.ReadString(1977)).ToString(),
                                       entity.Attributes.GetItem("new_email_address").ToString(), string.Empty, entity.Attributes.GetItem("contactid").ToString(),
                                       _entityType, _marketingGroup));
                                }
                            }
                            else
                            {
                                // The contact id must be in the result; it is stored as a string
                                // so it can go into the In condition.
                                entityIds.Add(entity.Attributes.GetItem("contactid").ToString());
                            }
                        }
                        else if (_entityType == 2 || _entityType == 4)
                        {
                            // Leads and users need first name, last name and e-mail all present to
                            // be used directly.
                            if (entity.Attributes.ContainsKey("firstname") && entity.Attributes.ContainsKey("lastname")
                                        && entity.Attributes.ContainsKey("new_email_address"))
                            {
                                if (!string.IsNullOrWhiteSpace(entity.Attributes.GetItem("new_email_address").ToString()))
                                {
                                    _crmEntities.Add(new SubscriberRecord(entity.Attributes.GetItem("firstname").ToString(),
                                        entity.Attributes.GetItem("lastname").ToString(),
                                        entity.Attributes.GetItem("new_email_address").ToString(), string.Empty,
                                        entity.Attributes.GetItem(_entityType.Equals(2) ? "leadid" : "systemuserid").ToString(),
                                        _entityType, _marketingGroup));
                                }
                            }
                            else
                            {
                                // The id column follows _entityType: leadid for 2, systemuserid
                                // for 4.
                                entityIds.Add(entity.Attributes.GetItem(_entityType.Equals(2) ? "leadid" : "systemuserid").ToString());
                            }
                        }
                    }

                    // Ids collected for a second lookup are queried first; with none, the run moves
                    // on to the groupings.
                    if (entityIds.Count > 0)
                        Dispatcher.BeginInvoke(() => FetchOutlookData(entityIds));
                    else
                        Dispatcher.BeginInvoke(ChimpInterestGroupings);
                }
            }
            catch (Exception ex)
            {
                // The prefix comes from the encoded table and the exception message is appended
                // before the window closes.
                Dispatcher.BeginInvoke(() => MessageBox.Show(EncodedStrings.ReadString(4617) + ex.Message, "Alert", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
            }
        }

        /// <summary>
        /// Loads names and e-mails for the given ids with a single In query against the member
        /// entity chosen by _entityType.
        /// </summary>
        private void FetchOutlookData(List<object> entityIds)
        {
            var qEx = new QueryExpression();
            var condEx = new ConditionExpression();

            // The same column sets as the activity party path, so records from both paths are
            // built the same way.
            if (_entityType == 1)
            {
                qEx.EntityName = "contact";
                qEx.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "contactid", EncodedStrings.ReadString(1977), "new_email_address" } };
                condEx.AttributeName = "contactid";
            }
            else if (_entityType == 2)
            {
                qEx.EntityName = "lead";
                qEx.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "leadid", "firstname", "lastname", "new_email_address" } };
                condEx.AttributeName = "leadid";
            }
            else if (_entityType == 4)
            {
                qEx.EntityName = "systemuser";
                qEx.ColumnSet = new ColumnSet { Columns = new ObservableCollection<string> { "systemuserid", "firstname", "lastname", "new_email_address" } };
                condEx.AttributeName = "systemuserid";
            }

            // One In condition carries every queued id, so three ids give one query matching any
            // of the three instead of three requests.
            condEx.Operator = ConditionOperator.In;
            condEx.Values = new ObservableCollection<object>(entityIds);

            var fExpression = new FilterExpression();
            fExpression.Conditions.Add(condEx);
            qEx.Criteria = fExpression;
            // Distinct keeps each id to a single row even if the same id was queued more than
            // once.
            qEx.Distinct = true;

            var req = new OrganizationRequest();
            req.RequestName = "RetrieveMultiple";
            req["Query"] = qEx;

            var service = ServiceUtility.GetSoapService();
            // OnFetchOutlookDataCompleted adds the looked-up records.
            service.BeginExecute(req, OnFetchOutlookDataCompleted, service);
        }

        /// <summary>
        /// Adds the looked-up records that have an e-mail to _crmEntities, next to those already
        /// taken from the first pass, then moves on to the interest groupings.
        /// </summary>
        private void OnFetchOutlookDataCompleted(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection returnCollection = null;

            try
            {
                response = (result.AsyncState as IOrganizationService).EndExecute(result);
                returnCollection = (EntityCollection)response["EntityCollection"];

                // An empty result closes the window, and the records already collected from the
                // first pass are not sent.
                if (returnCollection.Entities.Count == 0)
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show("No Outlook data records found, verify your filter criteria.", "Alert", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
                }
                else
                {
                    foreach (Entity entity in returnCollection.Entities)
                    {
                        // A record that still has no e-mail after the full lookup is skipped
                        // without notice; the entity type picks which name columns are used.
                        if (!string.IsNullOrWhiteSpace(entity.GetAttributeValue<string>("new_email_address"))
                            && _entityType == 1)
                            _crmEntities.Add(new SubscriberRecord(string.Empty,
                                entity.GetAttributeValue<string>(EncodedStrings.ReadString(1977)),
                                entity.GetAttributeValue<string>("new_email_address").ToString(),
                                string.Empty,
                                entity.GetAttributeValue<Guid>("contactid").ToString(),
                                _entityType,
                                _marketingGroup));
                        else if (!string.IsNullOrWhiteSpace(entity.GetAttributeValue<string>("new_email_address"))
                            && (_entityType == 2 || _entityType == 4))
                            _crmEntities.Add(new SubscriberRecord(entity.GetAttributeValue<string>("firstname"),
                                entity.GetAttributeValue<string>("lastname"),
                                entity.GetAttributeValue<string>("new_email_address").ToString(),
                                string.Empty,
                                entity.GetAttributeValue<Guid>(_entityType.Equals(2) ? "leadid" : "systemuserid").ToString(),
                                _entityType,
                                _marketingGroup));
                    }

                    // Runs only after every looked-up record has been added.
                    Dispatcher.BeginInvoke(ChimpInterestGroupings);
                }
            }
            catch (Exception ex)
            {
                // Any failure in this response shows the service message and closes the window.
                Dispatcher.BeginInvoke(() => MessageBox.Show("Error regarding your query, please verify your filter critieria. " + ex.Message, "Alert", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));
            }
        }

        #region Interest Groupings

        /// <summary>
        /// Requests the list's interest groupings; the answer arrives through
        /// evtListInterestGroupings and is handled by OnListInterestGroupingsCallBack.
        /// </summary>
        private void ChimpInterestGroupings()
        {
            // Each MailChimp step makes its own PowerMailChimp instance, so the handlers attached
            // in different steps sit on different objects.
            var mailChimp = new PowerMailChimp(_apiKey, _serverScheme);
            mailChimp.ListInterestGroupings(_listId);

            // call back
            mailChimp.evtListInterestGroupings += new PowerMailChimp.dlgListInterestGroupings(OnListInterestGroupingsCallBack);
        }

        /// <summary>
        /// Checks whether the interest group for our marketing list exists.  If so, the MailChimp members
        /// are compared with the CRM members.  If not, then the grouping or the group is created.
        /// </summary>
        /// <param name="interestGroupings"></param>
        private void OnListInterestGroupingsCallBack(List<InterestGrouping> interestGroupings)
        {
            // Becomes true only if the grouping named by _interestGroupingName holds a group named
            // exactly like _marketingGroup.
            var groupExists = false;

            foreach (var interestGrouping in interestGroupings)
            {
                // The name match is exact and case-sensitive, and the first matching grouping ends
                // the search through the break.
                if (interestGrouping.Name.Equals(_interestGroupingName))
                {
                    // The id is kept even when our group is missing from the grouping, so
                    // AddInterestGrouping adds the group to it instead of creating a second
                    // grouping.
                    _interestGroupingId = interestGrouping.ID;

                    // look for the group named after our marketing list
                    foreach (InterestGroup group in interestGrouping.Groups)
                    {
                        // Exact, case-sensitive comparison of the group name.
                        if (group.Name.Equals(_marketingGroup))
                        {
                            #region Grouping has already been sent

                            groupExists = true;

                            #endregion

                        }
                    }

                    break;
                }
            }

            // With the group in place the two member sets are compared; otherwise the group or
            // grouping is created first and every collected record is sent.
            if (groupExists)
                ChimpListMembers();
            else
            {
                // The CRM side returned no members and there is no group in MailChimp, so there is
                // nothing to send or remove; the user is told and the window closes.
                if (_noMembersFound)
                {
                    // The first text is shown in a message box and the encoded second text becomes
                    // the status line.
                    Dispatcher.BeginInvoke(() => UpdateBusyIndicator(false, "Your integration is setup properly. Your list hasn't been loaded.  Did you run your List_Outlook_Maps?", EncodedStrings.ReadString(3291)));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("close"));

                }
                else
                    AddInterestGrouping();
            }
        }

        /// <summary>
        /// Creates our interest grouping, or adds our interest group when the grouping already exists.
        /// </summary>
        private void AddInterestGrouping()
        {
            PowerMailChimp mailChimp = new PowerMailChimp(_apiKey, _serverScheme);

            // _interestGroupingId is still int.MinValue when no grouping with our name was found,
            // so a new grouping is created with our group as its only initial group.
            if (_interestGroupingId < 0)
            {
                // default(GroupingType) passes that enum's zero value; the call runs on the UI
                // thread and the handler is attached to the same instance.
                Dispatcher.BeginInvoke(() => mailChimp.ListInterestGroupingAdd(_listId, _interestGroupingName, default(GroupingType), new string[] { _marketingGroup }));

                // call back
                mailChimp.evtListInterestGroupingAdd += new PowerMailChimp.dlgListInterestGroupingAdd(OnListInterestGroupingAddCallBack);
            }
            else
            {
                // The grouping exists but lacks our group, so only the group is added, with the
                // grouping id given as a string.
                Dispatcher.BeginInvoke(() => mailChimp.ListInterestGroupAdd(_listId, _marketingGroup, _interestGroupingId.ToString()));

                // call back
                mailChimp.evtListInterestGroupAdd += new PowerMailChimp.dlgListInterestGroupAdd(OnListInterestGroupAddCallBack);
            }
        }

        /// <summary>
        /// Fires after the interest group has been created.  If it was created, then move onto the 
        /// list subscriber code.
        /// </summary>
        /// <param name="success"></param>
        private void OnListInterestGroupAddCallBack(bool success)
        {
            // On failure the busy indicator stops and the user is told.
            if (success)
                ChimpListSubscribe(false);
            else
                Dispatcher.BeginInvoke(() => UpdateBusyIndicator(false, "Unable to add the interest group to the MailChimp list.", "Unable to add the interest group to the MailChimp list."));
        }

        /// <summary>
        /// Fires after the interest grouping has been created.  If it was created, then move onto the 
        /// list subscriber code.
        /// </summary>
        /// <param name="id"></param>
        private void OnListInterestGroupingAddCallBack(int id)
        {
            // Only a positive id counts as created. It is the grouping the batch names; anything
            // else stops the busy indicator and tells the user.
            if (id > 0)
            {
                // The new id replaces the int.MinValue marker, so ChimpListSubscribe sends the
                // real grouping id with every record.
                _interestGroupingId = id;
                // The new grouping has no members yet, so the whole collected set is sent with
                // replaceInterests false and no comparison is needed.
                ChimpListSubscribe(false);
            }
            else
                Dispatcher.BeginInvoke(() => UpdateBusyIndicator(false, "Unable to add the interest grouping to the MailChimp list.", "Unable to add the interest grouping to the MailChimp list."));
        }

        #endregion

        #region Merge Variable

        /// <summary>
        /// Set our merge vars.
        /// </summary>
        private void ChimpListMergeVars()
        {
            var mailChimp = new PowerMailChimp(_apiKey, _serverScheme);
            // The merge variable check runs beside the member processing; only the callback below
            // acts on its answer.
            mailChimp.ListMergeVars(_listId);
            mailChimp.evtListMergeVars += new PowerMailChimp.dlgListMergeVars(OnListMergeVarsCallBack);
        }

        /// <summary>
        /// Adds the USER_ID and APIVERSION merge variables when the list lacks them.
        /// </summary>
        /// <param name="returnVars"></param>
        private void OnListMergeVarsCallBack(List<ListMergeVarsResults> returnVars)
        {
            // The tag comparison is exact.
            var foundUserId = false;
            var foundApiVersion = false;
            // Both tags are looked for in a single pass over the list's merge variables.
            foreach (ListMergeVarsResults result in returnVars)
            {
                if (result.Tag.Equals("USER_ID"))
                {
                    foundUserId = true;
                }

                if (result.Tag.Equals("APIVERSION"))
                    foundApiVersion = true;
            }

            // Each missing tag starts its own add request, so a list that has USER_ID but not
            // APIVERSION gets only the APIVERSION add.
            if (!foundUserId || !foundApiVersion)
            {
                if (!foundUserId)
                    ChimpMergeVarAdd("USER_ID", "crm_user_id");

                if (!foundApiVersion)
                    ChimpMergeVarAdd("APIVERSION", "v2_integration");
            }
        }

        /// <summary>
        /// Adds the merge variable to MailChimp to store the GUID so that we can link records between.
        /// </summary>
        private void ChimpMergeVarAdd(string tag, string name)
        {
            var mailChimp = new PowerMailChimp(_apiKey, _serverScheme);

            var options = new MergeVar_Options();
            options.Field_Type = Field_Type.text;
            // The new variable is a required text field; ChimpMergeVarAdd uses the same options
            // for both tags.
            options.Req = true;

            // The tag and display name come from OnListMergeVarsCallBack, and the result arrives
            // through evtMergeVarAdded.
            mailChimp.ListMergeVarAdd(_listId, tag, name, options);
            mailChimp.evtMergeVarAdded += new PowerMailChimp.dlgMergeVarAdded(OnListMergeVarAddedCallBack);
        }

        /// <summary>
        /// Fires after the merge variable has been added.
        /// </summary>
        /// <param name="varAdded"></param>
        private void OnListMergeVarAddedCallBack(bool varAdded)
        {

            // Holds the text for the add's outcome; only the failure text is shown, by the lines
            // below.
            string message = string.Empty;

            if (varAdded)
                message = "The USER_ID field has been added to the MailChimp list, please re-import for optimal results.";
            else
                message = "The USER_ID field has been added to the MailChimp list, but could not add the field.  Please add field manually in your MailChimp List.";

            // A failed add is shown to the user.
            if (!varAdded)
                Dispatcher.BeginInvoke(() => MessageBox.Show(message, "Alert", MessageBoxButton.OK));
        }

        #endregion

        #region List Subscribers

        /// <summary>
        /// Requests the MailChimp members that belong to our interest group.
        /// </summary>
        private void ChimpListMembers()
        {
            var mailChimp = new PowerMailChimp(_apiKey, _serverScheme);

            // The keys and values come from the encoded table. One value appends
            // _interestGroupingId and another is _marketingGroup, so
            // OnListInterestGroupingsCallBack must have set the grouping id before this runs.
            var options = new Dictionary<string, string>();
            options.Add(EncodedStrings.ReadString(2531), EncodedStrings.ReadString(2560));
            options.Add(EncodedStrings.ReadString(2567), EncodedStrings.ReadString(2626) + _interestGroupingId);
            options.Add(EncodedStrings.ReadString(2647), EncodedStrings.ReadString(2560));
            options.Add(EncodedStrings.ReadString(2700), _marketingGroup);

            // The members come back through evtList to OnChimpListMembersCallBack.
            mailChimp.List(_listId, options);
            mailChimp.evtList += new PowerMailChimp.dlgList(OnChimpListMembersCallBack);
        }

        /// <summary>
        /// Subscribes the CRM members missing in MailChimp and takes our group away from MailChimp
        /// members that are no longer in the CRM list.
        /// </summary>
        /// <param name="chimpMembers"></param>
        private void OnChimpListMembersCallBack(List<MCUserInformation> chimpMembers)
        {
            var crmMembers = new List<SubscriberRecord>();

            // A copy is walked so that records can be removed from _crmEntities during the loop;
            // removing from the list being walked by foreach throws InvalidOperationException.
            foreach (var record in _crmEntities)
                crmMembers.Add(record);

            // drop everyone who is found on both sides
            foreach (var record in crmMembers)
            {
                // The inner loop breaks right after its removal from chimpMembers, so that
                // enumeration never goes on after the list has changed.
                foreach (var member in chimpMembers)
                {
                    // E-mails are compared ignoring case. A member matched here is dropped from
                    // both sides and needs no call.
                    if (member.EmailAddress.Equals(record.EmailAddress, StringComparison.OrdinalIgnoreCase))
                    {
                        // For example, CRM {a@x, b@x} against MailChimp {A@X, c@x} leaves CRM
                        // {b@x} to subscribe and MailChimp {c@x} to lose the group.
                        chimpMembers.Remove(member);
                        _crmEntities.Remove(record);
                        break;
                    }
                }
            }

            // The CRM members not yet in MailChimp are sent with replaceInterests false. The batch
            // data is built at once, before the Clear below changes _crmEntities.
            if (_crmEntities.Count > 0)
                ChimpListSubscribe(false);

            // MailChimp members that are no longer on the CRM list are sent again with our group
            // taken out of their groups.
            if (chimpMembers.Count > 0)
            {
                // Safe to reuse the list here, because the earlier ChimpListSubscribe call has
                // already copied its records into its dictionary.
                _crmEntities.Clear();

                foreach (var member in chimpMembers)
                {
                    // The groups are split on their separator and only the entry equal to our group
                    // name is dropped, so other groups whose names contain it stay as they are.
                    member.MarketingGroups = string.Join(EncodedStrings.ReadString(2759), member.MarketingGroups.Split(new string[] { EncodedStrings.ReadString(2759) }, StringSplitOptions.None)
                        .Where(g => g.Trim() != _marketingGroup).ToArray());

                    // When our group was the member's only group, the empty result is replaced by
                    // a single space, so the value sent is never empty.
                    if (string.IsNullOrWhiteSpace(member.MarketingGroups))
                        member.MarketingGroups = " ";

                    // These records keep the OID and OType that MailChimp holds for the member; ID
                    // is sent empty as for CRM records.
                    _crmEntities.Add(new SubscriberRecord(member.FirstName, member.LastName, member.EmailAddress, "", member.OID, Convert.ToInt32(member.OType), member.MarketingGroups));
                }

                // replaceInterests true makes this batch overwrite the members' groups with the
                // pruned values.
                ChimpListSubscribe(true);
            }

            // The CRM list had no members, so every MailChimp member of the group was queued for
            // removal; the user is told through the encoded message.
            if (_noMembersFound)
                Dispatcher.BeginInvoke(() => UpdateBusyIndicator(false, EncodedStrings.ReadString(3362), EncodedStrings.ReadString(3362)));

            // Both lists being empty means every member matched and no batch was sent, so the
            // indicator is stopped here; otherwise OnListBatchSubscribeCallBack stops it.
            if (chimpMembers.Count == 0 && _crmEntities.Count == 0)
                Dispatcher.BeginInvoke(() => UpdateBusyIndicator(false, EncodedStrings.ReadString(3471), EncodedStrings.ReadString(3471)));
        }

        /// <summary>
        /// Sends the collected records to MailChimp as one batch.
        /// </summary>
        /// <param name="replaceInterests"></param>
        private void ChimpListSubscribe(bool replaceInterests)
        {
            // Holds the whole batch as flat key and value pairs, one set of seven keys per record.
            var mergeFields = new Dictionary<string, string>();
            var index = 0;
            var processor = new PowerMailChimp(_apiKey, _serverScheme);

            foreach (var record in _crmEntities)
            {
                // Each key is prefix plus record index plus field suffix from the encoded table,
                // so two records give keys with index 0 and index 1; the index keeps
                // Dictionary.Add from getting duplicate keys.
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2178), record.FirstName);
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2195), record.LastName);
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2212), record.EmailAddress);
                // Every record carries the same grouping id.
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2229), _interestGroupingId.ToString());
                // For CRM records this is _marketingGroup; for removal records it is the pruned
                // group list built in OnChimpListMembersCallBack.
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2268), record.MarketingGroups);
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2315), record.OType.ToString());
                // OID carries the CRM Guid or MailChimp's stored OID, so each MailChimp entry can
                // be linked back to its record.
                mergeFields.Add(EncodedStrings.ReadString(2165) + index + EncodedStrings.ReadString(2332), record.OID);
                // Advanced after each record, so indices run 0, 1, 2 with no gaps.
                index++;
            }

            // The dictionary is complete before this is queued, so later changes to _crmEntities
            // do not reach this batch; the send itself runs on the UI thread.
            Dispatcher.BeginInvoke(() => processor.ListBatchSubscribe(_listId, mergeFields, false, true, replaceInterests));
            // One handler per batch; when both batches are sent, each reports its own result.
            processor.evtListBatchSubscribe += new PowerMailChimp.dlgListBatchSubscribe(OnListBatchSubscribeCallBack);
        }

        /// <summary>
        /// Shows the result of the batch subscription.
        /// </summary>
        /// <param name="result"></param>
        private void OnListBatchSubscribeCallBack(BatchSubscribe result)
        {
            // The status line shows the added, updated and error counts, joined with labels from
            // the encoded table.
            Dispatcher.BeginInvoke(() => StatusText.Text = EncodedStrings.ReadString(4477) + result.AddCount + EncodedStrings.ReadString(4522) + result.UpdateCount + EncodedStrings.ReadString(4573) + result.ErrorCount);
            // The batch result is what stops the busy indicator on the normal path.
            Dispatcher.BeginInvoke(() => LoadingIndicator.IsBusy = false);

            // Only the first error's message is appended. This update is queued after the one
            // above, so the Dispatcher runs it on top of the counts already shown.
            if (result.Errors.Count > 0)
                Dispatcher.BeginInvoke(() => StatusText.Text = StatusText.Text + EncodedStrings.ReadString(4594) + result.Errors[0].Message);
        }

        #endregion

        /// <summary>
        /// Action after hitting OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The OK button closes the browser window that hosts the control.
            HtmlPage.Window.Invoke("close");
        }

        /// <summary>
        /// Update the Progress Indicator to represent our status to the user.
        /// </summary>
        /// <param name="isBusy"></param>
        /// <param name="content"></param>
        /// <param name="message"></param>
        void UpdateBusyIndicator(bool isBusy, string content, string message)
        {
            // Sets the indicator first; the two texts are handled separately below.
            LoadingIndicator.IsBusy = isBusy;

            // A blank message keeps the current status text.
            if (!string.IsNullOrWhiteSpace(message))
                StatusText.Text = message;

            // A blank content shows no message box, so a caller can update only the status text.
            if (!string.IsNullOrWhiteSpace(content))
            {
                MessageBox.Show(content, "Alert", MessageBoxButton.OK);
            }

        }

        /// <summary>
        /// A record to be sent to MailChimp.
        /// </summary>
        private class SubscriberRecord
        {
            /// <summary>
            /// Every caller in this file passes an empty id; OID carries the record's identity and
            /// OType the entity type.
            /// </summary>
            public SubscriberRecord(string firstName, string lastName, string emailAddress, string id, string oid, int oType, string marketingGroups)
            {
                FirstName = firstName;
                LastName = lastName;
                EmailAddress = emailAddress;
                ID = id;
                OID = oid;
                OType = oType;
                MarketingGroups = marketingGroups;
            }

            /// <summary>
            /// Parameterless constructor; all properties stay null, and OType stays 0.
            /// </summary>
            public SubscriberRecord()
            {
            }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string EmailAddress { get; set; }

            public string ID { get; set; }

            /// <summary>
            /// 1 for contacts, 2 for leads and 4 for users, as set from _entityType or from
            /// MailChimp's stored value.
            /// </summary>
            public int OType { get; set; }

            public string OID { get; set; }

            /// <summary>
            /// Group names sent with the batch; for MailChimp members they are joined with the
            /// separator from the encoded table.
            /// </summary>
            public string MarketingGroups { get; set; }
        }
    }
}
