/*
 * Lets a user pick one MailChimp list for a Dynamics CRM page hosting this control, and hands the
 * chosen list back to the page's script. The constructor starts a chain of asynchronous SOAP
 * calls: it reads the API key setting, runs a custom request whose Id result points to the
 * name-filter setting values, then reads those values. It then pages through the account's lists
 * with the PowerMailChimp client. Each page is merged into the shared _combinedList, optionally
 * filtered by the comma-separated names, until every page is taken, then the result is bound to
 * ListGrid. Setup failures show a message and call the page's cancelClickDelegate script.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using TelriNia.Xrm.OrganizationService;
using TelriNia.Dynamix.CRM;
using TelriNia.PowerMailChimp.SL;

namespace MailChimpIntegration
{
    public partial class MainPage : UserControl
    {
        #region Fields

        /// <summary>
        /// Created in ProcessApiKeyResponse once a key is found, so GetMCLists must not run before
        /// that.
        /// </summary>
        PowerMailChimp _mailChimp;
        /// <summary>
        /// The scheme of the CRM server URL, passed to the PowerMailChimp client constructor.
        /// </summary>
        string _serverProtocol = string.Empty;
        /// <summary>
        /// Comma-separated list names read from the setting value; empty or whitespace means no
        /// filtering.
        /// </summary>
        string _listName = string.Empty;
        /// <summary>
        /// The Total reported by the latest page, rewritten on each reply and used for the page
        /// count.
        /// </summary>
        int _returnedMCListCount = 0;
        /// <summary>
        /// Accumulates matching lists across all pages; its Data stays null until the first match
        /// or page is merged.
        /// </summary>
        MCList _combinedList = new MCList();
        /// <summary>
        /// Zero-based number of the next page to request, advanced after each reply.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Page size sent as iLimit and used as the divisor in the page count.
        /// </summary>
        int _count = 100;

        #endregion

        #region Constructors

        public MainPage()
        {
            InitializeComponent();
            // The scheme must be known before the API key reply builds the client that receives
            // it.
            _serverProtocol = ServiceUtility.GetServerBaseUrl().Scheme;
            RetrieveMailChimpApiKey();
        }

        #endregion

        #region Events

        #endregion

        #region Methods

        /// <summary>
        /// Queries the po_setting record named MailChimpApiKey, asking for its name and po_value
        /// columns. The reply goes to ProcessApiKeyResponse, with the service passed as the async
        /// state so that the callback can call EndExecute on it.
        /// </summary>
        void RetrieveMailChimpApiKey()
        {
            try
            {
                ConditionExpression condition = new ConditionExpression();
                condition.Operator = ConditionOperator.Equal;
                condition.AttributeName = "name";
                condition.Values.Add("MailChimpApiKey");

                QueryExpression query = new QueryExpression() { EntityName = "po_setting", ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string> { "name", "po_value" } }, Criteria = new FilterExpression() { Conditions = new ObservableCollection<ConditionExpression> { condition } } };

                OrganizationRequest request = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                request["Query"] = query;

                var svc = ServiceUtility.GetSoapService();
                svc.BeginExecute(request, ProcessApiKeyResponse, svc);
            }
            catch (Exception ex)
            {
                // The catch only covers building and sending the request; failures in the reply
                // are handled in the callback.
                MessageBox.Show("An Exception occurred while trying to acquire API Key: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs as the completion callback of the key query, which may arrive off the UI thread.
        /// That is why every message box and script call here goes through the Dispatcher.
        /// </summary>
        void ProcessApiKeyResponse(IAsyncResult result)
        {
            try
            {
                var response = (((IOrganizationService)result.AsyncState).EndExecute(result));
                var colResults = (EntityCollection)response["EntityCollection"];
                string _apiKey = string.Empty;
                string _errorMessage = "API Key Not Configured";

                if (colResults != null && colResults.Entities.Count != 0)
                {
                    // Only the first matching setting record is read.
                    var setting = colResults.Entities[0];

                    if (setting.Attributes.ContainsKey("po_value"))
                        _apiKey = setting.GetAttributeValue<string>("po_value").ToString().ToLower();
                    else
                    {
                        // A record without po_value is treated the same as no record: it shows a
                        // message, cancels the dialog and ends the chain.
                        Dispatcher.BeginInvoke(() => MessageBox.Show(_errorMessage, "MailChimp Integration", MessageBoxButton.OK));
                        Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
                        return;
                    }
                        
                        
                }
                else
                {
                   Dispatcher.BeginInvoke(() => MessageBox.Show(_errorMessage, "MailChimp Integration", MessageBoxButton.OK));
                   Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
                   return;
                }

                _mailChimp = new PowerMailChimp(_apiKey, _serverProtocol);
                // The handler is attached before the first Lists call, so every page reply reaches
                // GetMailChimpListsResponse.
                _mailChimp.evtLists += new PowerMailChimp.dlgLists(GetMailChimpListsResponse);
                ExecuteMailChimpListRetrieveMultiple();
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(ex.Message, "MailChimp Integration", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
            }
        }

        /// <summary>
        /// Moves each page request onto the UI thread, whether it comes from a service callback or
        /// from a list reply.
        /// </summary>
        void GetMailChimps()
        {
            try
            {
                Dispatcher.BeginInvoke(() => GetMCLists());
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(ex.Message, "MailChimp Integration", MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Completion callback of the custom po_MailChimpListRetrieveMultiple request. Its Id
        /// result is parsed as a Guid; a value that doesn't parse throws and is handled by the
        /// outer catch.
        /// </summary>
        void ProcessMailChimpListRetrieveMultipleResponse(IAsyncResult result)
        {
            try
            {
                Guid apiKeyId = new System.Guid((((IOrganizationService)result.AsyncState).EndExecute(result))["Id"].ToString());

                try
                {
                    // The next request is built on the UI thread, like the one started in
                    // ExecuteMailChimpListRetrieveMultiple.
                    Dispatcher.BeginInvoke(() =>
                    {
                        ConditionExpression condition = new ConditionExpression();
                        condition.Operator = ConditionOperator.Equal;
                        condition.AttributeName = "po_setting";
                        // Filters po_settingvalue records by the lookup to the setting whose Id
                        // was just returned.
                        condition.Values.Add(apiKeyId);

                        QueryExpression query = new QueryExpression() { EntityName = "po_settingvalue", ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string> { "name", "po_value" } }, Criteria = new FilterExpression() { Conditions = new ObservableCollection<ConditionExpression> { condition } } };

                        OrganizationRequest request = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                        request["Query"] = query;

                        var svc = ServiceUtility.GetSoapService();
                        svc.BeginExecute(request, ProcessSettingValueResponse, svc);
                    });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An Exception at Moctavious Point: " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(ex.Message, "MailChimp Integration", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
            }
        }

        /// <summary>
        /// Reads the first setting value record's po_value into _listName. A record without
        /// po_value leaves the name empty, which later means all lists are kept. No record at all
        /// cancels the dialog instead.
        /// </summary>
        void ProcessSettingValueResponse(IAsyncResult result)
        {
            try
            {
                var response = (((IOrganizationService)result.AsyncState).EndExecute(result));
                EntityCollection colResults = (EntityCollection)response["EntityCollection"];


                string _errorMessage = "Will Robinson! Danger!\n";

                if (colResults != null && colResults.Entities.Count != 0)
                {
                    Entity availableRecord = colResults.Entities[0];

                    if (availableRecord.Attributes.ContainsKey("po_value"))
                        _listName = availableRecord.GetAttributeValue<string>("po_value").ToString();
                    else
                        _listName = "";
                }
                else
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show(_errorMessage, "MailChimp Integration", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
                    return;
                }
                // Starts the first page at _index 0, since nothing has advanced it yet.
                GetMailChimps();
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(ex.Message, "MailChimp Integration", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("cancelClickDelegate"));
            }
        }

        void GetMCLists()
        {
            // _index and _count page through the account's lists. The reply arrives through
            // evtLists (subscribed once, with the client) into GetMailChimpListsResponse, which
            // calls back here while pages remain.
            _mailChimp.Lists(dCriteria: new Dictionary<string, string>(), iStart: _index, iLimit: _count);
        }

        /// <summary>
        /// Handles every page reply. With a name filter, it adds only matching lists. Without one,
        /// it merges the whole page. It then either requests the next page or shows the accumulated
        /// result.
        /// </summary>
        void GetMailChimpListsResponse(MCList result)
        {
            // An error reported by the marketing API ends the paging and is shown by ShowMCLists.
            if (result != null && !string.IsNullOrWhiteSpace(result.Error))
            {
                Dispatcher.BeginInvoke(() => ShowMCLists(result));
                return;
            }

            _returnedMCListCount = result.Total;
            if (!string.IsNullOrWhiteSpace(_listName))
            {
                // The wanted names are a comma-separated setting value, each entry trimmed. Empty
                // entries are dropped, so a trailing comma adds nothing.
                var _list = _listName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim());
                if (result != null && result.Data != null)
                {
                    foreach (var item in _list)
                    {
                        // An entry with * is matched by substring after the * is removed, ignoring
                        // case. For example, "news*" becomes "news" and matches "Weekly News". An
                        // entry without * must equal the list name, again ignoring case.
                        if (item.Contains("*"))
                        {
                            var _listNameToFind = item.Replace("*", "");
                            for (int i = 0; i < result.Data.Count; i++)
                            {
                                if (result.Data[i].Name.ToLower().Contains(_listNameToFind.ToLower()))
                                {
                                    if (_combinedList.Data == null)
                                    {
                                        _combinedList.Data = new List<Data>();
                                        _combinedList.Data.Add(result.Data[i]);
                                    }
                                    else
                                    {
                                        // Before adding, the lists already gathered are compared
                                        // by name with the entry as written; the match above used
                                        // lowercased names instead.
                                        bool bExists = false;
                                        foreach (var record in _combinedList.Data)
                                            if (record.Name.Contains(item))
                                                bExists = true;

                                        if (!bExists)
                                            _combinedList.Data.Add(result.Data[i]);
                                    }

                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < result.Data.Count; i++)
                            {
                                if (result.Data[i].Name.ToLower().Equals(item.ToLower()))
                                {
                                    if (_combinedList.Data == null)
                                    {
                                        _combinedList.Data = new List<Data>();
                                        _combinedList.Data.Add(result.Data[i]);
                                    }
                                    else
                                    {
                                        bool bExists = false;
                                        foreach (var record in _combinedList.Data)
                                            if (record.Name.Equals(item))
                                                bExists = true;

                                        if (!bExists)
                                            _combinedList.Data.Add(result.Data[i]);
                                    }
                                }

                            }

                        }
                    }
                    // Distinct uses the default equality of Data, then the result replaces the
                    // accumulated list.
                    _combinedList.Data = _combinedList.Data.Distinct().ToList();

                    // The number of pages of _count lists that hold the total. For example, a
                    // total of 250 gives 3, so pages 0, 1 and 2 are requested. A total of 100 or
                    // less gives 1, so only the first page is requested.
                    int pageCount = (_returnedMCListCount + _count - 1) / _count;
                    // One page has now been consumed; the next request uses this incremented index
                    // as iStart.
                    _index++;

                    if (_index < pageCount)
                        GetMailChimps();
                    else
                        Dispatcher.BeginInvoke(() => ShowMCLists(_combinedList));
                }
                else
                    Dispatcher.BeginInvoke(() => ShowMCLists(_combinedList));
            }
            else
            {
                if (result != null && result.Data != null)
                {
                    if (_combinedList.Data == null)
                    {
                        _combinedList.Data = new List<Data>();
                        // The first page's Data list itself becomes the accumulator, and later
                        // pages are appended to it.
                        _combinedList.Data = result.Data;
                    }
                    else
                    {
                        foreach (var item in result.Data)
                            if (!_combinedList.Data.Contains(item))
                                _combinedList.Data.Add(item);
                    }
                }
                 // This is the same page arithmetic as the filtered branch: the number of pages
                 // that hold the total, compared with the count of pages already taken.
                 int pageCount = (_returnedMCListCount + _count - 1) / _count;
                 _index++;

                if (_index < pageCount)
                    GetMailChimps();
                else
                    Dispatcher.BeginInvoke(() => ShowMCLists(_combinedList));
                  
            }
        }

        /// <summary>
        /// Called through the Dispatcher with either an error reply or _combinedList. An error
        /// cancels the dialog; otherwise the gathered lists are bound to the grid and the loading
        /// bar is hidden.
        /// </summary>
        void ShowMCLists(MCList result)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(result.Error))
                {
                    Dispatcher.BeginInvoke(() =>
                    {
                        MessageBox.Show(result.Error, "MailChimp Integration", MessageBoxButton.OK);
                        // invok cancel script.
                        HtmlPage.Window.Invoke("cancelClickDelegate");
                    });
                    return;
                }

                // Data may be null when no list matched, leaving the grid with no items.
                this.ListGrid.ItemsSource = result.Data;
                LoadingBar.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() =>
                {
                    MessageBox.Show(ex.Message, "MailChimp Integration", MessageBoxButton.OK);
                    // invok cancel script.
                    HtmlPage.Window.Invoke("cancelClickDelegate");
                });
            }
        }

        /// <summary>
        /// Sends the parameterless custom request from the UI thread. Its reply carries the Id that
        /// ProcessMailChimpListRetrieveMultipleResponse uses to find the list-name setting values.
        /// </summary>
        void ExecuteMailChimpListRetrieveMultiple()
        {
            Dispatcher.BeginInvoke(() =>
            {
                var _request = new OrganizationRequest()
                {
                    RequestName = "po_MailChimpListRetrieveMultiple"
                };

                var _service = ServiceUtility.GetSoapService();
                _service.BeginExecute(_request, ProcessMailChimpListRetrieveMultipleResponse, _service);
            });
        }

        #endregion

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is sent to the page until a grid row is chosen.
            if (ListGrid.SelectedItem == null)
            {
                MessageBox.Show("Need to select a MailChimp List.", "MailChimp Integration", MessageBoxButton.OK);
            }
            else
            {
                // The chosen list's Id and Name are handed to the page's fillInTextDelegate script
                // function, which also closes the dialog.
                HtmlPage.Window.Invoke("fillInTextDelegate", ((Data)ListGrid.SelectedItem).Id, ((Data)ListGrid.SelectedItem).Name);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog through the page script without returning a list.
            HtmlPage.Window.Invoke("cancelClickDelegate");
        }
    }
}
