/*
 * Maps fields of the CRM account, contact and systemuser entities to merge tags of a MailChimp
 * list in an editable data grid, and saves the mappings through an integration web service. The
 * constructor starts three attribute-metadata requests. When all three have arrived, the stored
 * API key and list id are read, the account's lists fill a combo box, and selecting a list loads
 * that list's merge vars and the saved mergetagsetting records into the grid. As each grid row
 * loads, it adds a DataGridRowMetaData record to _newMergeTagRows; edits update these records;
 * Save sends them with _crmGuids; Delete removes the CRM setting and/or the list merge var. Every
 * save, delete or selection change reloads through LoadCRMFields. Asynchronous callbacks do their
 * UI work through Dispatcher.BeginInvoke, and several fields (schemaName, mergeTag, EntityGuid)
 * carry scratch values between steps.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using MarketingListSynchronize.MCIntegrationService;
using TelriNia.Xrm.OrganizationService;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using TelriNia.PowerMailChimp.SL;
using System.ServiceModel;
using System.IO;
using System.Linq;
namespace OrganizeMergeTage
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// One attribute of a CRM entity as offered in a row's field combo box, built in
        /// metaDataReq_Completed. DisplayName is the user's localized label. SchemaName is used to
        /// match saved settings and to derive a default merge tag.
        /// </summary>
        public sealed class EntityMataDataValue
        {
            public string DisplayName { get; set; }
            public string SchemaName { get; set; }
            public string EntityName { get; set; }
            /// <summary>
            /// Null when the metadata gives no type; rows then store an empty AttributeType string.
            /// </summary>
            public AttributeTypeCode? AttributeType { get; set; }
        }

        /// <summary>
        /// Working state of one grid row, keyed by RowNumber, which is the grid row index.
        /// SaveButton_Click copies it field by field into the service type of the same name.
        /// </summary>
        private class DataGridRowMetaData
        {
            public DataGridRowMetaData(int rowNumber, string entityName, string displayName, string mergeTage, string schemaName, string attributeType)
            {
                RowNumber = rowNumber;
                DisplayName = displayName;
                MergeTage = mergeTage;
                SchemaName = schemaName;
                EntityName = entityName;
                AttributeType = attributeType;
            }
            /// <summary>
            /// Creates a record that holds only the row index; all other values stay at their
            /// defaults.
            /// </summary>
            public DataGridRowMetaData(int rownumber)
            {
                RowNumber = rownumber;
            }

            public DataGridRowMetaData(){}
            public string EntityName { get; set; }
            public int RowNumber { get; set; }
            public string DisplayName { get; set; }
            /// <summary>
            /// The tag currently chosen for the row, whether typed or generated. Duplicate checks
            /// compare it in upper case.
            /// </summary>
            public string MergeTage { get; set; }
            public string SchemaName { get; set; }
            /// <summary>
            /// The tag the row had when it was loaded from CRM, or empty for a row added in this
            /// session. tb_MergeTag_LostFocus allows one list match when this is set.
            /// </summary>
            public string DBMergeTag { get; set; }
            public string AttributeType { get; set; }
            /// <summary>
            /// Id of the mergetagsetting record behind the row; null for new rows.
            /// DeleteButton_Click deletes that record when it is present.
            /// </summary>
            public Guid? EntityGuid { get; set; }
            /// <summary>
            /// Set to the same loaded tag as DBMergeTag. DeleteButton_Click prefers it over
            /// MergeTage when it chooses which list merge var to remove.
            /// </summary>
            public string OldMergeTag { get; set; }
        }

        /// <summary>
        /// A grid item. Each row shares the current entity's field list and carries the saved
        /// mapping it was loaded with, if any.
        /// </summary>
        private class FieldComboBox
        {
            /// <summary>
            /// Holds a reference to _account, _contact or _user, not a copy, so every row of one
            /// entity binds to the same collection.
            /// </summary>
            public ObservableCollection<EntityMataDataValue> _fieldList = new ObservableCollection<EntityMataDataValue>();
            public string _schemaName = string.Empty;
            public string _mergeTag = string.Empty;
            /// <summary>
            /// Id of the saved setting that produced this row; stays null for rows added with the
            /// Add button.
            /// </summary>
            public Guid? _entityGuid;
        }

        /// <summary>
        /// One saved mergetagsetting record: its entity, record id, tag and field name. Records of
        /// the selected entity go to _crmGuids and are sent on save; the rest go to _otherCrmGuids
        /// and serve only for duplicate checks.
        /// </summary>
        private class CRMGuids
        {
            public CRMGuids(string entityName, Guid guid, string mergeTag, string fieldName)
            {
                EntityName = entityName;
                Guid = guid;
                MergeTag = mergeTag;
                FieldName = fieldName;
            }
            public string EntityName { get; set; }
            public Guid Guid { get; set; }
            public string MergeTag { get; set; }
            public string FieldName { get; set; }
        }

        /// <summary>
        /// Holds the field list of the currently selected entity. LoadCRMFields replaces it on
        /// every reload, and new rows copy its list.
        /// </summary>
        FieldComboBox _fieldComboBox;
        /// <summary>
        /// ItemsSource of dg_MergeTags, with one item per grid row.
        /// </summary>
        ObservableCollection<FieldComboBox> _existingMergeTags = new ObservableCollection<FieldComboBox>();
        /// <summary>
        /// Filled in dg_MergeTags_LoadingRow. tb_MergeTag_LostFocus and DeleteButton_Click index it
        /// by grid row index, so its positions are expected to match the grid rows. It is cleared
        /// before each reload.
        /// </summary>
        ObservableCollection<DataGridRowMetaData> _newMergeTagRows = new ObservableCollection<DataGridRowMetaData>();
        ObservableCollection<CRMGuids> _crmGuids = new ObservableCollection<CRMGuids>();
        ObservableCollection<CRMGuids> _otherCrmGuids = new ObservableCollection<CRMGuids>();
        /// <summary>
        /// Merge vars of the selected list other than those named exactly Email Address, Email,
        /// First Name or Last Name. Only tags found here can be deleted from the list, and
        /// generated tags avoid them.
        /// </summary>
        List<ListMergeVarsResults> _contactMergeTags = new List<ListMergeVarsResults>();
        /// <summary>
        /// Every merge var of the selected list, as last reported by the MailChimp client.
        /// </summary>
        List<ListMergeVarsResults> _mergevars = new List<ListMergeVarsResults>();
        /// <summary>
        /// Field lists per entity. They are replaced whole when that entity's metadata arrives, and
        /// start empty.
        /// </summary>
        ObservableCollection<EntityMataDataValue> _account = new ObservableCollection<EntityMataDataValue>();
        ObservableCollection<EntityMataDataValue> _contact = new ObservableCollection<EntityMataDataValue>();
        ObservableCollection<EntityMataDataValue> _user = new ObservableCollection<EntityMataDataValue>();

        /// <summary>
        /// Stays true from construction until the first MailChimp list selection, so that entity
        /// combo changes during startup don't start a reload.
        /// </summary>
        private bool isLoadingComboList = false;
        /// <summary>
        /// Set by DeleteButton_Click when no list merge var is deleted.
        /// MergeTagSettingDelete_Completed then reloads the grid and resets the flag.
        /// </summary>
        private bool ReloadOnCrmDelete = false;
        /// <summary>
        /// Number of merge vars counted against the 30-tag cap in AddButton_Click, computed in
        /// MainPage_evtListMergeVars.
        /// </summary>
        int subtractRows = 0;
        int totalDataGridRows = 0;
        int loadedRowCount = 0;
        int totalListMergeTags = 0;
        int totalEntityMergeTags = 0;
        /// <summary>
        /// Countdown for the startup metadata requests. Each of the three completions decrements it
        /// (4 to 3 to 2 to 1), and reaching 1 starts LoadSettings.
        /// </summary>
        int totalBindingTasks = 4;
        /// <summary>
        /// Rows added with the Add button since the last settings load.
        /// LoadMergeTagSettings_Completed resets it to zero.
        /// </summary>
        int addedRows = 0;
        /// <summary>
        /// Replaced in the constructor by the scheme of the CRM server URL and passed to every
        /// MailChimp client created here.
        /// </summary>
        string scheme = "http";
        /// <summary>
        /// Read from the mailchimpsetting record named apikey and stored in lower case.
        /// </summary>
        string MailChimpKey = string.Empty;
        /// <summary>
        /// Read from the mailchimpsetting record named listid and passed to the service on save,
        /// next to the list picked in the combo box.
        /// </summary>
        string MCListID = string.Empty;
        /// <summary>
        /// Scratch values that carry one saved mapping from the settings loop or the row item into
        /// row preparation. They are cleared after each row.
        /// </summary>
        string MergeTagRow = string.Empty;
        string mergeTag = string.Empty;
        string schemaName = string.Empty;
        /// <summary>
        /// Host and path of the integration service, returned by a script function of the hosting
        /// page. SaveButton_Click puts a scheme in front of it.
        /// </summary>
        string siteXML = string.Empty;
        Guid? EntityGuid;
        public MainPage()
        {
            // Keeps cb_CRMEntities_SelectionChanged inactive until
            // cb_MailChimpLists_SelectionChanged clears the flag.
            isLoadingComboList = true;

            scheme = ServiceUtility.GetServerBaseUrl().Scheme;

            // Required to initialize variables
            InitializeComponent();
            grd_Loading.Visibility = Visibility.Visible;

            // Calls the hosting page's JavaScript function sXML. The string is kept until a save
            // builds the service address from it.
            siteXML = (string)HtmlPage.Window.Invoke("sXML");

            // The toolbar stays disabled until LoadCRMFields enables it after the first list is
            // selected.
            tbbtn_Add.IsEnabled = false;
            tbbtn_Save.IsEnabled = false;
            tbbtn_Delete.IsEnabled = false;

            // The three requests run concurrently. The totalBindingTasks countdown waits for all
            // of them in whatever order they complete.
            GetEntityMataData("account");
            GetEntityMataData("contact");
            GetEntityMataData("systemuser");

            grd_Loading.Visibility = Visibility.Visible;
        }

        #region CRM Settings

        /// <summary>
        /// Queries the mailchimpsetting records named apikey or listid in one request, reading
        /// their name and value. LoadSettings_Completed handles the answer, and the service proxy
        /// travels as the async state so the same instance can end the call.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = Visibility.Visible;
                });

                ConditionExpression apiKeyCondition = new ConditionExpression();
                apiKeyCondition.Operator = ConditionOperator.Equal;
                apiKeyCondition.AttributeName = "name";
                apiKeyCondition.Values.Add("apikey");

                ConditionExpression listCondition = new ConditionExpression();
                listCondition.Operator = ConditionOperator.Equal;
                listCondition.AttributeName = "name";
                listCondition.Values.Add("listid");

                FilterExpression filter = new FilterExpression();
                // Or lets one query return both records, since each record can match only one of
                // the two names.
                filter.FilterOperator = LogicalOperator.Or;
                filter.Conditions.Add(apiKeyCondition);
                filter.Conditions.Add(listCondition);

                QueryExpression query = new QueryExpression();
                query.EntityName = "mailchimpsetting";
                query.ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string>(new string[] { "name", "value" }) };
                query.Criteria = filter;

                OrganizationRequest settingsReq = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                settingsReq["Query"] = query;

                IOrganizationService orgService = ServiceUtility.GetSoapService();
                orgService.BeginExecute(settingsReq, LoadSettings_Completed, orgService);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show("Error retrieving the MailChimp settings: " + ex.Message);
                });
            }
        }

        /// <summary>
        /// Continues only when both settings are present and not blank, then loads the account's
        /// MailChimp lists with the key. A null result, an empty result, or either value missing
        /// each shows the same message, hides the loading overlay and stops.
        /// </summary>
        void LoadSettings_Completed(IAsyncResult result)
        {
            try
            {
                string _settingsMsg = "The MailChimp settings could not be found in CRM.";
                var settingsResp = ((IOrganizationService)result.AsyncState).EndExecute(result);
                var settingsResults = (EntityCollection)settingsResp["EntityCollection"];

                if (settingsResults != null)
                {
                    if (settingsResults.Entities.Count == 0)
                    {
                        Dispatcher.BeginInvoke(delegate
                        {
                            MessageBox.Show(_settingsMsg, "Error", MessageBoxButton.OK);
                        });
                        Dispatcher.BeginInvoke(delegate
                        {
                            grd_Loading.Visibility = Visibility.Collapsed;
                        });
                        return;
                    }

                    // Records lacking name or value are skipped. When a name appears twice, the
                    // later record overwrites the earlier value.
                    foreach (Entity setting in settingsResults.Entities)
                    {
                        if (setting.Attributes.ContainsKey("value") && setting.Attributes.ContainsKey("name"))
                        {
                            if (setting.GetAttributeValue<string>("name") == "listid")
                            {
                                MCListID = setting.GetAttributeValue<string>("value").ToString();
                            }
                            if (setting.GetAttributeValue<string>("name") == "apikey")
                            {
                                MailChimpKey = setting.GetAttributeValue<string>("value").ToString().ToLower();
                            }
                        }
                    }

                    // Example: if only the listid record exists, MailChimpKey stays empty and this
                    // branch stops the startup.
                    if (string.IsNullOrWhiteSpace(MCListID) || string.IsNullOrWhiteSpace(MailChimpKey))
                    {
                        Dispatcher.BeginInvoke(delegate
                        {
                            MessageBox.Show(_settingsMsg, "Error", MessageBoxButton.OK);
                        });
                        Dispatcher.BeginInvoke(delegate
                        {
                            grd_Loading.Visibility = Visibility.Collapsed;
                        });
                        return;
                    }
                }
                else
                {
                    Dispatcher.BeginInvoke(delegate
                    {
                        MessageBox.Show(_settingsMsg, "Error", MessageBoxButton.OK);
                    });
                    Dispatcher.BeginInvoke(delegate
                    {
                        grd_Loading.Visibility = Visibility.Collapsed;
                    });
                    return;
                }

                LoadMailChimpList(MailChimpKey);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
        }

        #endregion

        #region PowerMailChimp Library Events

        /// <summary>
        /// Once startup is done, clears the row records and reloads the grid for the newly chosen
        /// entity. The clear matters because dg_MergeTags_LoadingRow adds a record only for a row
        /// index not yet present, so old records would otherwise stand in for the new entity's
        /// rows.
        /// </summary>
        private void cb_CRMEntities_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!isLoadingComboList)
            {
                grd_Loading.Visibility = Visibility.Visible;

                ComboBox cb = sender as ComboBox;
                // Lowered because LoadCRMFields compares against the lower-case names account,
                // contact and systemuser.
                string SelectedItem = cb.SelectedValue.ToString().ToLower();
                _newMergeTagRows.Clear();
                LoadCRMFields(SelectedItem);
            }
        }
         
        /// <summary>
        /// Fires first when PowerMailChimp_evtLists selects index 0. It then reloads the current
        /// entity for the chosen list and ends the startup phase by clearing isLoadingComboList.
        /// The whole body runs queued on the dispatcher.
        /// </summary>
        private void cb_MailChimpLists_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Visible;

                ComboBox cb = sender as ComboBox;
                string SelectedItem = cb.SelectedValue.ToString().ToLower();
                _newMergeTagRows.Clear();
                LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
                isLoadingComboList = false;
            });
        }

        /// <summary>
        /// Creates a MailChimp client with the key and scheme and requests the merge vars of
        /// listId. The answer arrives in MainPage_evtListMergeVars. Each call makes a new client
        /// and subscribes a handler to it.
        /// </summary>
        private void LoadListMergeVars(string apiKey, string listId)
        {
            try
            {
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = Visibility.Visible;

                    PowerMailChimp pm = new PowerMailChimp(apiKey, scheme);

                    pm.ListMergeVars(listId);
                    pm.evtListMergeVars += new PowerMailChimp.dlgListMergeVars(MainPage_evtListMergeVars);
                });
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
        }

        /// <summary>
        /// Stores the list's merge vars and derives the counts used by the Add cap. Example: with
        /// vars Email Address, First Name, Last Name, Phone and Company, subtractRows starts at 5.
        /// _nameFnLn keeps Email Address and Company, one email tag is found, so subtractRows
        /// becomes 6 and totalListMergeTags becomes 3. _contactMergeTags holds Phone and Company.
        /// </summary>
        void MainPage_evtListMergeVars(List<ListMergeVarsResults> setListMergeVarsValues)
        {
            Dispatcher.BeginInvoke(delegate
            {
                subtractRows = setListMergeVarsValues.Count;
                _mergevars.Clear();
                _mergevars = setListMergeVarsValues;
                _contactMergeTags.Clear();
                // Name matching is exact and case-sensitive, so a var called EMAIL would stay in
                // this list.
                _contactMergeTags = setListMergeVarsValues.Where(p => !p.Name.Equals("Email Address") && !p.Name.Equals("First Name") && !p.Name.Equals("Last Name") && !p.Name.Equals("Email") && !p.Name.Equals("Email Address")).ToList();
                // Unlike the line above, this uses Contains, so any name containing First Name,
                // Last Name or Phone is dropped.
                List<ListMergeVarsResults> _nameFnLn = setListMergeVarsValues.Where(p => !p.Name.Contains("First Name") && !p.Name.Contains("Last Name") && !p.Name.Contains("Phone")).ToList();

                if (_nameFnLn.Count > 0)
                {
                    List<ListMergeVarsResults> _emailTags = _nameFnLn.Where(p => p.Name.Equals("Email Address") || p.Name.Equals("Email")).ToList();

                    // Adds 2 to the count when neither email name is present and 1 when one is, so
                    // the cap always counts two email slots.
                    if (_emailTags.Count.Equals(0))
                    {
                        subtractRows = subtractRows + 2;
                        totalListMergeTags = _nameFnLn.Count + 2;
                    }
                    else if (_emailTags.Count.Equals(1))
                    {
                        subtractRows = subtractRows + 1;
                        totalListMergeTags = _nameFnLn.Count + 1;
                    }
                    else
                    {
                        totalListMergeTags = _nameFnLn.Count;
                    }
                }
                else
                {
                    // Every var is a name or phone entry; totalListMergeTags becomes 2 and
                    // subtractRows keeps the raw count.
                    totalListMergeTags = 2;
                }
            });
        }

        /// <summary>
        /// Removes the merge var _mergeTag from the list through a new MailChimp client.
        /// MainPage_evtListMergeVarDel receives the result.
        /// </summary>
        private void DeleteListMergeVar(string apiKey, string listId, string _mergeTag)
        {
            try
            {
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = System.Windows.Visibility.Visible;
                });

                PowerMailChimp pm = new PowerMailChimp(apiKey, scheme);

                Dispatcher.BeginInvoke(delegate
                {
                    pm.ListMergeVarDel(listId, _mergeTag);
                });
                pm.evtListMergeVarDel += new PowerMailChimp.dlgListMergeVarDel(MainPage_evtListMergeVarDel);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    System.Windows.MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
          }

        /// <summary>
        /// The result is keyed by a success flag, and any text stored under false is shown as the
        /// error. The grid is cleared and reloaded in either case, so the rows match the list
        /// again.
        /// </summary>
        void MainPage_evtListMergeVarDel(Dictionary<bool, string> deleteResult)
        {
            Dispatcher.BeginInvoke(delegate
            {
                string _errorStr = string.Empty;

                if (deleteResult.ContainsKey(false))
                {
                    _errorStr = deleteResult[false];
                }

                if (!string.IsNullOrWhiteSpace(_errorStr))
                {
                    grd_Loading.Visibility = Visibility.Collapsed;
                    MessageBox.Show("There was an error removing the merge tag in MailChimp. Error Message: " + _errorStr, "Error", MessageBoxButton.OK);
                }

                _newMergeTagRows.Clear();

                // force the page to reload the Entity list
                LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
            });
        }

        #endregion

        #region CRM Events

        /// <summary>
        /// Requests the lists of the MailChimp account behind apiKey. PowerMailChimp_evtLists
        /// receives them, and the request itself is queued on the dispatcher.
        /// </summary>
        private void LoadMailChimpList(string apiKey)
        {
            try
            {
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = Visibility.Visible;
                });

                PowerMailChimp pm = new PowerMailChimp(apiKey, scheme);

                Dispatcher.BeginInvoke(delegate
                {
                    pm.Lists();
                });
                pm.evtLists += new PowerMailChimp.dlgLists(this.PowerMailChimp_evtLists);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    System.Windows.MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
        }

        /// <summary>
        /// Fills the list combo box sorted by name, showing Name and using Id as the value. An
        /// error text from the client is shown, and the method returns with the overlay still
        /// visible. No lists means Add and Save stay disabled and the overlay is hidden.
        /// </summary>
        private void PowerMailChimp_evtLists(MCList setMCLists)
        {
            Dispatcher.BeginInvoke(delegate
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(setMCLists.Error))
                    {
                        MessageBox.Show(setMCLists.Error, "Error", MessageBoxButton.OK);
                        return;
                    }

                    if (setMCLists.Total > 0)
                    {
                        setMCLists.Data = setMCLists.Data.OrderBy(p => p.Name).ToList();
                        cb_MailChimpLists.ItemsSource = setMCLists.Data;
                        cb_MailChimpLists.DisplayMemberPath = "Name";
                        cb_MailChimpLists.SelectedValuePath = "Id";
                        // Selecting the first list raises cb_MailChimpLists_SelectionChanged,
                        // which starts the first grid load.
                        cb_MailChimpLists.SelectedIndex = 0;
                    }
                    else
                    {
                        tbbtn_Save.IsEnabled = false;
                        tbbtn_Add.IsEnabled = false;
                        this.grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                }
            });
        }

        #endregion

        #region Binding the MergeTag Settings to the ComboBoxes

        /// <summary>
        /// Central reload for one entity. It empties the grid items, picks the entity's shared
        /// field list, rebinds the grid, starts the list merge var request and the saved settings
        /// query, and enables the toolbar. Both requests are asynchronous and may complete in
        /// either order; rows appear when LoadMergeTagSettings_Completed adds them.
        /// </summary>
        private void LoadCRMFields(string entityName)
        {
            if (_existingMergeTags != null && _existingMergeTags.Count > 0)
            {
                _existingMergeTags.Clear();
            }

            _fieldComboBox = new FieldComboBox();
            // An entity name other than the three known ones keeps this empty list, so combo boxes
            // would offer no fields.
            _fieldComboBox._fieldList = new ObservableCollection<EntityMataDataValue>();

            if (entityName.Equals("account"))
            {
                _fieldComboBox._fieldList = _account;
            }
            else if (entityName.Equals("contact"))
            {
                _fieldComboBox._fieldList = _contact;
            }
            else if (entityName.Equals("systemuser"))
            {
                _fieldComboBox._fieldList = _user;
            }

            // Setting null first makes the grid drop its rows, even though the same collection
            // instance is bound again.
            dg_MergeTags.ItemsSource = null;
            dg_MergeTags.ItemsSource = _existingMergeTags;

            if (cb_MailChimpLists.SelectedValue != null)
            {
                LoadListMergeVars(MailChimpKey, cb_MailChimpLists.SelectedValue.ToString().ToLower());
            }

            if (cb_CRMEntities != null && cb_MailChimpLists != null)
            {
                LoadMergeTagSettings();
            }

            if (_existingMergeTags.Count > 0)
            {
                dg_MergeTags.SelectedItem = _existingMergeTags[0];
            }

            // The buttons are enabled right away, before the asynchronous loads have finished.
            tbbtn_Add.IsEnabled = true;
            tbbtn_Save.IsEnabled = true;
            tbbtn_Delete.IsEnabled = true;
        }

        /// <summary>
        /// Queries every mergetagsetting record whose listid equals the selected list's value as
        /// shown, without lowering it, reading entity, tag, field, list and schema names. With no
        /// list selected it filters on an empty id. LoadMergeTagSettings_Completed handles the
        /// answer.
        /// </summary>
        private void LoadMergeTagSettings()
        {
            string listId = string.Empty;

            if (cb_MailChimpLists.SelectedValue != null)
            {
                listId = cb_MailChimpLists.SelectedValue.ToString();
            }

            ConditionExpression listCondition = new ConditionExpression();
            listCondition.AttributeName = "listid";
            listCondition.Operator = ConditionOperator.Equal;
            listCondition.Values.Add(listId);

            FilterExpression filter = new FilterExpression();
            filter.FilterOperator = LogicalOperator.And;
            filter.Conditions.Add(listCondition);

            QueryExpression query = new QueryExpression();
            query.EntityName = "mergetagsetting";
            query.Criteria = filter;
            query.ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string>(new string[] { "entityname", "mergetag", "fieldname", "listid", "schemaname" }) };

            OrganizationRequest mergeTagReq = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
            mergeTagReq["Query"] = query;

            IOrganizationService orgService = ServiceUtility.GetSoapService();
            orgService.BeginExecute(mergeTagReq, LoadMergeTagSettings_Completed, orgService);
        }

        void LoadMergeTagSettings_Completed(IAsyncResult result)
        {
            try
            {
                // EndExecute runs here, inside the try, so that a failed query is reported. The grid
                // collections are changed on the UI thread.
                var mergeTagResp = ((IOrganizationService)result.AsyncState).EndExecute(result);
                var mergeTagResults = (EntityCollection)mergeTagResp["EntityCollection"];
                Dispatcher.BeginInvoke(delegate
                {
                    // Resetting addedRows here makes the Add cap count only rows added after this
                    // load.
                    addedRows = 0;

                    _otherCrmGuids.Clear();
                    _crmGuids.Clear();

                    // With no saved records the grid stays empty and only the overlay is hidden.
                    if (mergeTagResults.Entities.Count == 0)
                    {
                        totalEntityMergeTags = 0;
                        grd_Loading.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        totalEntityMergeTags = mergeTagResults.Entities.Count();

                        foreach (Entity setting in mergeTagResults.Entities)
                        {
                            // A missing attribute becomes an empty string, so the comparisons
                            // below never get null.
                            string _sEntityName = setting.Attributes.ContainsKey("entityname") ? setting["entityname"].ToString() : string.Empty;
                            string _sMergeTagStr = setting.Attributes.ContainsKey("mergetag") ? setting["mergetag"].ToString() : string.Empty;
                            string _sFieldName = setting.Attributes.ContainsKey("fieldname") ? setting["fieldname"].ToString() : string.Empty;
                            string _sSchemaName = setting.Attributes.ContainsKey("schemaname") ? setting["schemaname"].ToString() : string.Empty;

                            // The entity name is compared without regard to case against the
                            // selected entity value.
                            if (_sEntityName.ToLower().Equals(cb_CRMEntities.SelectedValue.ToString().ToLower()))
                            {
                                // Every record of this entity goes to _crmGuids, including those
                                // whose field no longer appears in the field list.
                                _crmGuids.Add(new CRMGuids(_sEntityName, setting.Id, _sMergeTagStr, _sFieldName));
                                MergeTagRow = _sFieldName;
                                mergeTag = _sMergeTagStr;
                                schemaName = _sSchemaName;
                                EntityGuid = setting.Id;

                                // A row is created only when the saved schema name, compared
                                // without case, names a field in the current list. Otherwise the
                                // scratch values are cleared and the record gets no grid row.
                                if (_fieldComboBox._fieldList.Any(p => p.SchemaName.ToLower().Equals(schemaName.ToLower())))
                                {
                                    // Each row item carries its own saved schema name, tag and
                                    // record id, which dg_MergeTags_LoadingRow reads back when the
                                    // row is shown.
                                    _existingMergeTags.Add(new FieldComboBox() { _fieldList = _fieldComboBox._fieldList, _schemaName = schemaName, _mergeTag = mergeTag, _entityGuid = EntityGuid });
                                }
                                else
                                {
                                    MergeTagRow = string.Empty;
                                    schemaName = string.Empty;
                                    EntityGuid = null;
                                }
                            }
                            else
                            {
                                // Settings of other entities are not shown, but
                                // tb_MergeTag_LostFocus rejects tags they already use.
                                _otherCrmGuids.Add(new CRMGuids(_sEntityName, setting.Id, _sMergeTagStr, _sFieldName));
                            }
                        }

                        totalDataGridRows = _existingMergeTags.Count();

                        if (_existingMergeTags.Count > 0)
                        {
                            dg_MergeTags.SelectedItem = _existingMergeTags[0];
                        }
                        grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = Visibility.Collapsed;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
        }

        /// <summary>
        /// Sends a RetrieveEntity request for the attributes of one entity, named by LogicalName
        /// with MetadataId left empty. The service proxy is wrapped in an object array as async
        /// state and unwrapped in metaDataReq_Completed.
        /// </summary>
        public void GetEntityMataData(string entityName)
        {
            try
            {
                Dispatcher.BeginInvoke(delegate
                {
                    this.grd_Loading.Visibility = System.Windows.Visibility.Visible;
                });

                /* Get any information you would like out of an entity */
                var metaDataReq = new OrganizationRequest { RequestName = "RetrieveEntity" };
                metaDataReq["EntityFilters"] = EntityFilters.Attributes;
                metaDataReq["LogicalName"] = entityName;
                metaDataReq["MetadataId"] = Guid.Empty;
                metaDataReq["RetrieveAsIfPublished"] = false;

                // The request is created now but sent from a delegate queued on the dispatcher.
                Dispatcher.BeginInvoke(delegate
                {
                    IOrganizationService orgService = ServiceUtility.GetSoapService();
                    orgService.BeginExecute(metaDataReq, metaDataReq_Completed, new object[] { orgService });
                });
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK);
                });
            }
        }

        /// <summary>
        /// Keeps only attributes that have a user-localized display label and are customizable,
        /// sorts them by label, and stores them in the field for the entity's logical name. The
        /// third completion starts LoadSettings.
        /// </summary>
        void metaDataReq_Completed(IAsyncResult result)
        {
            try
            {
                IOrganizationService orgService = (IOrganizationService)((object[])result.AsyncState)[0];
                var metaDataResp = orgService.EndExecute(result);
                var entityResults = (EntityMetadata)metaDataResp["EntityMetadata"];

                var attrDetailData = new ObservableCollection<EntityMataDataValue>();
             
                foreach (AttributeMetadata attribute in entityResults.Attributes)
                {
                    // IsCustomizable is a managed property, and its Value holds the flag tested
                    // here.
                    if (attribute.DisplayName.UserLocalizedLabel != null && attribute.IsCustomizable.Value.Equals(true))
                    {
                        attrDetailData.Add(new EntityMataDataValue() { DisplayName = attribute.DisplayName.UserLocalizedLabel.Label, EntityName = entityResults.LogicalName, SchemaName = attribute.SchemaName, AttributeType = attribute.AttributeType });
                    }
                }

                attrDetailData = new ObservableCollection<EntityMataDataValue>(attrDetailData.OrderBy(p => p.DisplayName).ToList());

                if (entityResults.LogicalName.ToLower().Equals("account"))
                {
                    _account = attrDetailData;
                }
                else if (entityResults.LogicalName.ToLower().Equals("contact"))
                {
                    _contact = attrDetailData;
                }
                else if (entityResults.LogicalName.ToLower().Equals("systemuser"))
                {
                    _user = attrDetailData;
                }

                // when all EntityMetadata(s) are loaded, load the settings
                int remainingTasks = System.Threading.Interlocked.Decrement(ref totalBindingTasks);
                if (remainingTasks == 1)
                {
                    Dispatcher.BeginInvoke(delegate
                    {
                        this.LoadSettings();
                    });
                }

            }

            catch (Exception crmEx)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(crmEx.Message, "Error", MessageBoxButton.OK);
                });
            }
        }
        #endregion

        #region Events that go w/ the dg_MergeTag

        /// <summary>
        /// Prepares a grid row as it loads. It binds the field combo box, applies the saved mapping
        /// from the row's item, records a DataGridRowMetaData for the row index if none exists, and
        /// attaches the selection handler. Cells that already carry a Tag belong to a row prepared
        /// before and are left alone.
        /// </summary>
        private void dg_MergeTags_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Column 0 holds the field combo box and column 1 the merge tag text box.
            ComboBox xamlCombo = this.dg_MergeTags.Columns[0].GetCellContent(e.Row) as ComboBox;

            TextBox xamlTextBox = this.dg_MergeTags.Columns[1].GetCellContent(e.Row) as TextBox;

            if (xamlCombo.Tag != null && xamlTextBox.Tag != null)
            {
                return;
            }

            string oldMergeTag = string.Empty;
            try
            {
                grd_Loading.Visibility = Visibility.Visible;
                xamlCombo.ItemsSource = _fieldComboBox._fieldList;
                xamlCombo.DisplayMemberPath = "DisplayName";

                // schemaName, mergeTag and EntityGuid take this row's saved mapping from its item,
                // as LoadMergeTagSettings_Completed stored it. A row added by AddButton_Click has none.
                FieldComboBox rowItem = (FieldComboBox)e.Row.DataContext;
                schemaName = rowItem._schemaName;
                mergeTag = rowItem._mergeTag;
                EntityGuid = rowItem._entityGuid;
                if (!string.IsNullOrWhiteSpace(schemaName))
                {
                    // Unlike the case-insensitive check that created the row, this match of the
                    // schema name is exact. When nothing matches, the combo box stays unselected.
                    xamlCombo.SelectedItem = _fieldComboBox._fieldList.Where(p => p.SchemaName.Equals(schemaName)).SingleOrDefault();
                    xamlTextBox.Text = mergeTag;
                    oldMergeTag = mergeTag;
                }

                // A row without a selected field shows no tag, even when a saved tag existed.
                if (xamlCombo.SelectedIndex == -1)
                {
                    xamlTextBox.Text = string.Empty;
                }

                // The row index stored in both Tags marks the row as prepared, and
                // tb_MergeTag_LostFocus uses it as the index into _newMergeTagRows.
                xamlCombo.Tag = e.Row.GetIndex();
                xamlTextBox.Tag = e.Row.GetIndex();

                EntityMataDataValue selectedField = null;

                if (xamlCombo.SelectedValue != null)
                {
                    selectedField = (EntityMataDataValue)xamlCombo.SelectedValue;
                }

                // Records only the first time a row index is seen. Later loads of the same index
                // keep the record that edits may already have changed.
                if (_newMergeTagRows.Count > 0)
                {
                    if (!_newMergeTagRows.Any(p => p.RowNumber.Equals(e.Row.GetIndex())))
                    {
                        // DBMergeTag and OldMergeTag both receive the loaded tag, and both stay
                        // empty for a row added with the Add button.
                        _newMergeTagRows.Add(new DataGridRowMetaData()
                        {
                            RowNumber = e.Row.GetIndex(),
                            EntityName = this.cb_CRMEntities.SelectedValue.ToString(),
                            DisplayName = selectedField != null ? selectedField.DisplayName : string.Empty,
                            MergeTage = xamlTextBox.Text,
                            SchemaName = schemaName,
                            AttributeType = selectedField != null ? selectedField.AttributeType.HasValue ? selectedField.AttributeType.Value.ToString() : string.Empty : string.Empty,
                            DBMergeTag = oldMergeTag,
                            EntityGuid = EntityGuid,
                            OldMergeTag = oldMergeTag
                        });
                    }
                }
                else
                {
                    _newMergeTagRows.Add(new DataGridRowMetaData()
                    {
                        RowNumber = e.Row.GetIndex(),
                        EntityName = this.cb_CRMEntities.SelectedValue.ToString(),
                        DisplayName = selectedField != null ? selectedField.DisplayName : string.Empty,
                        MergeTage = xamlTextBox.Text,
                        SchemaName = schemaName,
                        AttributeType = selectedField != null ? selectedField.AttributeType.HasValue ? selectedField.AttributeType.Value.ToString() : string.Empty : string.Empty,
                        DBMergeTag = oldMergeTag,
                        EntityGuid = EntityGuid,
                        OldMergeTag = oldMergeTag
                    });

                }

                // The scratch values are cleared so the next row starts with no inherited mapping.
                oldMergeTag = string.Empty;
                EntityGuid = null;
                // The loading bar shown above is hidden once the row has loaded, the first row
                // included. loadedRowCount is never reset.
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                });
                // loadedRowCount counts every prepared row across reloads.
                loadedRowCount++;
                MergeTagRow = string.Empty;
                mergeTag = string.Empty;
                schemaName = string.Empty;

            }
            catch
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show("There was an error loading the MergeTag row.", "Error", MessageBoxButton.OK);
                });
                Dispatcher.BeginInvoke(delegate
                {
                    grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                });
            }

            // Attached after the try, even when preparation failed. The handler captures this
            // row's event args and text box, so selection changes update this row's record.
            xamlCombo.SelectionChanged += delegate(object comboSender, SelectionChangedEventArgs comboArgs)
            {
                XamlCombo_SelectionChanged(comboSender, e, xamlTextBox);
            };
        }

        /// <summary>
        /// Creates a merge tag for the newly selected field: the schema name cut to 10 characters
        /// and upper-cased, for example accountnumber becomes ACCOUNTNUM. If another grid row or a
        /// list var other than the email and name ones already uses it, the tag is cut to 8
        /// characters and numbered. The row record then takes the field's name, type and the new
        /// tag.
        /// </summary>
        private void XamlCombo_SelectionChanged(object sender, DataGridRowEventArgs rowArgs, TextBox mergeTagTextBox)
        {
            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Visible;
            });

            ComboBox xamlCombo = sender as ComboBox;
            EntityMataDataValue selectedField = (EntityMataDataValue)xamlCombo.SelectedValue;

            try
            {
                // A selection with no field makes this line throw, which leads to the catch and
                // its message.
                mergeTagTextBox.Text = selectedField.SchemaName.Length > 10 ? selectedField.SchemaName.Substring(0, 10).ToUpper() : selectedField.SchemaName.ToUpper();

                // The row must already have a record from dg_MergeTags_LoadingRow. It is found by
                // the index stored in the text box Tag.
                if (_newMergeTagRows.Any(p => p.RowNumber.Equals(mergeTagTextBox.Tag)))
                {
                    DataGridRowMetaData row = _newMergeTagRows.Where(p => p.RowNumber.Equals(rowArgs.Row.GetIndex())).FirstOrDefault();
                    string newMergeTag = mergeTagTextBox.Text.ToUpper();
                    bool existsInGrid = _newMergeTagRows.Any(p => p.MergeTage.ToUpper().Equals(newMergeTag.ToUpper()));
                    // List tags are compared as stored, against the upper-cased candidate.
                    bool existsInList = _contactMergeTags.Any(p => p.Tag.Equals(newMergeTag.ToUpper()));

                    if (existsInGrid || existsInList)
                    {
                        if (newMergeTag.Length > 8)
                        {
                            newMergeTag = newMergeTag.Substring(0, 8);
                        }
                        string baseMergeTag = newMergeTag;

                        // Example: if ACCOUNTNUM is taken, the base is ACCOUNTN and ACCOUNTN1,
                        // ACCOUNTN2 and so on are tried in turn, keeping the first free one.
                        for (int i = 1; i <= 99; i++)
                        {
                            newMergeTag = baseMergeTag + i.ToString();
                            existsInGrid = _newMergeTagRows.Any(p => p.MergeTage.ToUpper().Equals(newMergeTag.ToUpper()));
                            existsInList = _contactMergeTags.Any(p => p.Tag.Equals(newMergeTag.ToUpper()));

                            if (!existsInGrid && !existsInList)
                            {
                                break;
                            }

                            // After a taken candidate the base is restored. If all 99 are taken,
                            // the loop ends with the 8-character base as the tag.
                            newMergeTag = baseMergeTag;
                        }
                    }

                    // Updating the record is what makes Save send the new field and tag for this
                    // row.
                    row.DisplayName = selectedField.DisplayName;
                    mergeTagTextBox.Text = newMergeTag;
                    row.MergeTage = newMergeTag;
                    row.EntityName = selectedField.EntityName;
                    row.SchemaName = selectedField.SchemaName;
                    row.AttributeType = selectedField.AttributeType.HasValue ? selectedField.AttributeType.Value.ToString() : string.Empty;
                }
            }
            catch
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show("There was an error creating the MergeTag for this field.");
                });
            }

            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Collapsed;
            });
        }

        /// <summary>
        /// Validates a tag typed by hand when its box loses focus. Boxes without a Tag are skipped
        /// because their rows were never prepared. The upper-cased text is written to the row
        /// record, then cleared from both box and record if the tag is already in use elsewhere.
        /// </summary>
        private void tb_MergeTag_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox _mergeTagTextBox = sender as TextBox;

            if (_mergeTagTextBox.Tag == null)
            {
                return;
            }

            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Visible;
            });

            int _indexItem = (int)_mergeTagTextBox.Tag;
            // Guards the index into _newMergeTagRows. Out-of-range boxes are only upper-cased
            // below.
            if (_indexItem >= 0 && _indexItem < _newMergeTagRows.Count)
            {
                if (!_newMergeTagRows[_indexItem].MergeTage.ToUpper().Equals(_mergeTagTextBox.Text.ToUpper()))
                {
                    _newMergeTagRows[_indexItem].MergeTage = _mergeTagTextBox.Text.ToUpper();
                }

                if (!string.IsNullOrWhiteSpace(_mergeTagTextBox.Text))
                {
                    // The edited row itself is counted here, so only more than one grid match is a
                    // duplicate.
                    var _newMergeTags = _newMergeTagRows.Where(p => p.MergeTage.ToUpper().Equals(_mergeTagTextBox.Text.ToUpper())).ToList();
                    var _listMergeTags = _mergevars.Where(p => p.Tag.Equals(_mergeTagTextBox.Text.ToUpper())).ToList();
                    var _otherEntityTags = _otherCrmGuids.Where(p => p.MergeTag.ToUpper().Equals(_mergeTagTextBox.Text.ToUpper())).ToList();
                    // List vars with this tag whose name is not this row's display name, a dash
                    // and the lowered entity name. Example: for a City field of contact, a list
                    // var named City - contact is allowed and any other name is rejected.
                    var _otherFieldTags = _mergevars.Where(p => p.Tag.Equals(_mergeTagTextBox.Text.ToUpper()) && !p.Name.Equals(_newMergeTagRows[_indexItem].DisplayName + " - " + _newMergeTagRows[_indexItem].EntityName.ToLower())).ToList();

                    // A row loaded from CRM may match its own list var once; a new row may match
                    // none.
                    int _allowedListMatches = string.IsNullOrWhiteSpace(_newMergeTagRows[_indexItem].DBMergeTag) ? 0 : 1;

                    if (_listMergeTags.Count > _allowedListMatches || _otherEntityTags.Count > 0 || _newMergeTags.Count > 1 || _otherFieldTags.Count > 0)
                    {
                        _newMergeTagRows[_indexItem].MergeTage = string.Empty;
                        _mergeTagTextBox.Text = string.Empty;
                        _newMergeTagRows[_indexItem].MergeTage = string.Empty;

                        Dispatcher.BeginInvoke(delegate
                        {
                            MessageBox.Show("This MergeTag already exists.", "Error", MessageBoxButton.OK);
                        });
                    }
                }
            }

            // Upper-cases the text box whatever the outcome of the checks above.
            if (!string.IsNullOrWhiteSpace(_mergeTagTextBox.Text))
            {
                _mergeTagTextBox.Text = _mergeTagTextBox.Text.ToUpper();
            }

            Dispatcher.BeginInvoke(delegate
            {
                this.grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
            });
        }

        /// <summary>
        /// Strips punctuation from the tag. Each pass removes every occurrence of the first listed
        /// character found and upper-cases the text. Assigning Text raises this handler again, so
        /// mixed punctuation goes one kind per pass. Example: A!B# becomes AB# and then AB. Text
        /// without any of these characters, spaces and lower case included, is left as typed.
        /// </summary>
        private void tb_MergeTag_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox _mergeTag = sender as TextBox;
            string _checkValue = _mergeTag.Text;

            if (_checkValue.Contains("\b")) // BackSpace
            {
                _mergeTag.Text = _checkValue.Replace("\b", "").ToUpper();
            }
            else if (_checkValue.Contains("\t")) // Horizontal Tab - [SHIFT] + [TAB]
            {
                _mergeTag.Text = _checkValue.Replace("\t", "").ToUpper();
            }
            else if (_checkValue.Contains("\r")) // the carriage return = [ENTER]
            {
                _mergeTag.Text = _checkValue.Replace("\r", "").ToUpper();
            }
            else if (_checkValue.Contains("{"))
            {
                _mergeTag.Text = _checkValue.Replace("{", "").ToUpper();
            }
            else if (_checkValue.Contains("}"))
            {
                _mergeTag.Text = _checkValue.Replace("}", "").ToUpper();
            }
            else if (_checkValue.Contains("!"))
            {
                _mergeTag.Text = _checkValue.Replace("!", "").ToUpper();
            }
            else if (_checkValue.Contains("@"))
            {
                _mergeTag.Text = _checkValue.Replace("@", "").ToUpper();
            }
            else if (_checkValue.Contains("#"))
            {
                _mergeTag.Text = _checkValue.Replace("#", "").ToUpper();
            }
            else if (_checkValue.Contains("$"))
            {
                _mergeTag.Text = _checkValue.Replace("$", "").ToUpper();
            }
            else if (_checkValue.Contains("%"))
            {
                _mergeTag.Text = _checkValue.Replace("%", "").ToUpper();
            }
            else if (_checkValue.Contains("^"))
            {
                _mergeTag.Text = _checkValue.Replace("^", "").ToUpper();
            }
            else if (_checkValue.Contains("&"))
            {
                _mergeTag.Text = _checkValue.Replace("&", "").ToUpper();
            }
            else if (_checkValue.Contains("*"))
            {
                _mergeTag.Text = _checkValue.Replace("*", "").ToUpper();
            }
            else if (_checkValue.Contains("("))
            {
                _mergeTag.Text = _checkValue.Replace("(", "").ToUpper();
            }
            else if (_checkValue.Contains(")"))
            {
                _mergeTag.Text = _checkValue.Replace(")", "").ToUpper();
            }
            else if (_checkValue.Contains("|"))
            {
                _mergeTag.Text = _checkValue.Replace("|", "").ToUpper();
            }
            else if (_checkValue.Contains("`"))
            {
                _mergeTag.Text = _checkValue.Replace("`", "").ToUpper();
            }
            else if (_checkValue.Contains("~"))
            {
                _mergeTag.Text = _checkValue.Replace("~", "").ToUpper();
            }
            else if (_checkValue.Contains(","))
            {
                _mergeTag.Text = _checkValue.Replace(",", "").ToUpper();
            }
            else if (_checkValue.Contains(":"))
            {
                _mergeTag.Text = _checkValue.Replace(":", "").ToUpper();
            }
            else if (_checkValue.Contains(";"))
            {
                _mergeTag.Text = _checkValue.Replace(";", "").ToUpper();
            }
            else if (_checkValue.Contains("\'"))
            {
                _mergeTag.Text = _checkValue.Replace("\'", "").ToUpper();
            }
            else if (_checkValue.Contains("\""))
            {
                _mergeTag.Text = _checkValue.Replace("\"", "").ToUpper();
            }
            else if (_checkValue.Contains("/"))
            {
                _mergeTag.Text = _checkValue.Replace("/", "").ToUpper();
            }
            else if (_checkValue.Contains("?"))
            {
                _mergeTag.Text = _checkValue.Replace("?", "").ToUpper();
            }
            else if (_checkValue.Contains("_"))
            {
                _mergeTag.Text = _checkValue.Replace("_", "").ToUpper();
            }
            else if (_checkValue.Contains("+"))
            {
                _mergeTag.Text = _checkValue.Replace("+", "").ToUpper();
            }
            else if (_checkValue.Contains("="))
            {
                _mergeTag.Text = _checkValue.Replace("=", "").ToUpper();
            }
            else if (_checkValue.Contains("-"))
            {
                _mergeTag.Text = _checkValue.Replace("-", "").ToUpper();
            }
            else if (_checkValue.Contains("["))
            {
                _mergeTag.Text = _checkValue.Replace("[", "").ToUpper();
            }
            else if (_checkValue.Contains("]"))
            {
                _mergeTag.Text = _checkValue.Replace("]", "").ToUpper();
            }
            else if (_checkValue.Contains("."))
            {
                _mergeTag.Text = _checkValue.Replace(".", "").ToUpper();
            }
            else if (_checkValue.Contains("<"))
            {
                _mergeTag.Text = _checkValue.Replace("<", "").ToUpper();
            }
            else if (_checkValue.Contains(">"))
            {
                _mergeTag.Text = _checkValue.Replace(">", "").ToUpper();
            }
        }

        /// <summary>
        /// Appends an empty row item that shares the current field list, unless the 30-tag cap is
        /// reached, and selects the last row either way. Both counters grow on every click, refused
        /// ones included.
        /// </summary>
        private void AddButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(delegate()
            {
                #region Add New MergeVars Row
                try
                {
                    totalEntityMergeTags = totalEntityMergeTags + 1;
                    addedRows = addedRows + 1;
                    // Allows at most 30 tags in total. For example, with 25 tags already in the
                    // list, _freeSlots is 5 and the add is refused once addedRows reaches 5.
                    int _freeSlots = 30 - subtractRows;

                    // The cap counts the list's merge vars, adjusted for email, plus rows added
                    // since the last load. Rows loaded from CRM are not counted.
                    if (subtractRows >= 30 || addedRows >= _freeSlots)
                    {
                       // The selected list item is cast to the list data type to name the list in
                       // the message.
                       MessageBox.Show("You reached the max tags allowed by MailChimp in \"" + (cb_MailChimpLists.SelectedItem as Data).Name + "\" list. You have to delete an MergeTag before adding another one.", "Error", MessageBoxButton.OK);
                    }
                    else
                    {
                        MergeTagRow = string.Empty;
                        schemaName = string.Empty;

                        _existingMergeTags.Add(new FieldComboBox()
                        {
                            _fieldList = _fieldComboBox._fieldList
                        });
                    }

                    if (_existingMergeTags.Count > 0)
                    {
                        // Selects the new row or, when the add was refused, the current last row.
                        dg_MergeTags.SelectedItem = this._existingMergeTags[_existingMergeTags.Count - 1];
                    }

                    dg_MergeTags.Focus();
                }
                catch 
                {
                    MessageBox.Show("Error attempting to add another MergeTag.", "Error", MessageBoxButton.OK);
                }
                #endregion

                grd_Loading.Visibility = Visibility.Collapsed;
            });
        }

        /// <summary>
        /// After confirmation, deletes the mapping of the selected row. Its saved CRM setting is
        /// removed when it has an id, and its tag is removed from the list when that tag is one of
        /// _contactMergeTags. When neither asynchronous delete is started, the grid reloads at
        /// once; otherwise a completion handler reloads it.
        /// </summary>
        private void DeleteButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(delegate
            {
                if (_existingMergeTags.Count > 0)
                {
                    MessageBoxResult _deleteResult = MessageBox.Show("Are you certain that you would like to delete this Merge Tag?", "Delete Merge Tag", MessageBoxButton.OKCancel);
                    if (_deleteResult == MessageBoxResult.OK)
                    {
                        grd_Loading.Visibility = System.Windows.Visibility.Visible;
                        // With no row selected, this empty record has no tags, so the branch below
                        // only hides the overlay and the grid reloads.
                        DataGridRowMetaData _deleteTag = new DataGridRowMetaData();
                        bool performUpdate = false;

                        if (dg_MergeTags.SelectedIndex != -1)
                        {
                            // The record is found by the grid's selected index, which relies on
                            // records and rows being in the same order.
                            _deleteTag = _newMergeTagRows[dg_MergeTags.SelectedIndex];
                        }

                        if (!string.IsNullOrWhiteSpace(_deleteTag.MergeTage) || !string.IsNullOrWhiteSpace(_deleteTag.OldMergeTag))
                        {
                            tbbtn_Add.IsEnabled = false;
                            tbbtn_Save.IsEnabled = false;
                            tbbtn_Delete.IsEnabled = false;

                            // The saved CRM setting is removed when the row has one. If no list
                            // tag is deleted as well, ReloadOnCrmDelete makes the delete callback
                            // reload the grid.
                            if (_deleteTag.EntityGuid.HasValue)
                            {
                                RemoveEntityId(_deleteTag.EntityGuid.Value);
                                performUpdate = true;
                            }

                            try
                            {
                                // For a row loaded from CRM, the list holds the loaded tag, even
                                // when the text box has been edited since.
                                if (!string.IsNullOrWhiteSpace(_deleteTag.OldMergeTag))
                                {
                                    // Email and name merge vars are not in _contactMergeTags, so
                                    // they are not deleted from the list.
                                    if (_contactMergeTags.Any(p => p.Tag.Equals(_deleteTag.OldMergeTag.ToUpper())))
                                    {
                                        DeleteListMergeVar(MailChimpKey, cb_MailChimpLists.SelectedValue.ToString(), _deleteTag.OldMergeTag);
                                        performUpdate = true;
                                    }
                                    else
                                    {
                                        // No list delete starts here, so the CRM delete's
                                        // completion must reload the grid. When a list delete does
                                        // run, its completion reloads instead.
                                        ReloadOnCrmDelete = true;
                                    }
                                }
                                else if (_contactMergeTags.Any(p => p.Tag.Equals(_deleteTag.MergeTage.ToUpper())))
                                {
                                    DeleteListMergeVar(MailChimpKey, cb_MailChimpLists.SelectedValue.ToString(), _deleteTag.MergeTage);
                                    performUpdate = true;
                                }
                                else
                                {
                                    ReloadOnCrmDelete = true;
                                }
                            }
                            catch
                            {
                                grd_Loading.Visibility = System.Windows.Visibility.Visible;
                                _newMergeTagRows.Clear();
                                LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
                            }

                            if (_existingMergeTags.Count >= 2)
                            {
                                dg_MergeTags.SelectedIndex = _existingMergeTags.Count - 1;
                            }

                            dg_MergeTags.Focus();
                        }
                        else
                        {
                            grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                        }

                        // Reloads straight away only when no asynchronous delete was started.
                        if (!performUpdate)
                        {
                            _newMergeTagRows.Clear();
                            LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
                            grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
            });
        }

        #region Remove EntityId from Dpulicated MergeTags on Delete/Remove
        /// <summary>
        /// Deletes the mergetagsetting record with this id. Completion is handled in
        /// MergeTagSettingDelete_Completed.
        /// </summary>
        private void RemoveEntityId(Guid _settingId)
        {
            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Visible;
            });

            // The proxy is wrapped in an object array as async state so
            // MergeTagSettingDelete_Completed can end the call on it.
            IOrganizationService CRM_Service = ServiceUtility.GetSoapService();

            CRM_Service.BeginDelete("mergetagsetting", _settingId, MergeTagSettingDelete_Completed, new object[] { CRM_Service });
        }

        /// <summary>
        /// Shows any error from the delete, then reloads the grid only when DeleteButton_Click
        /// asked for it through ReloadOnCrmDelete, clearing the flag after the reload.
        /// </summary>
        private void MergeTagSettingDelete_Completed(IAsyncResult result)
        {
            try
            {
                ((IOrganizationService)((object[])result.AsyncState)[0]).EndDelete(result);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show("There was an error deleting the merge tag setting in CRM. Error Message: " + ex.Message, "Error", MessageBoxButton.OK);
                });
            }

            Dispatcher.BeginInvoke(delegate
            {
                try
                {
                    grd_Loading.Visibility = System.Windows.Visibility.Visible;

                    if (ReloadOnCrmDelete)
                    {
                        _newMergeTagRows.Clear();
                        LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
                        ReloadOnCrmDelete = false;
                    }
                }
                catch (Exception)
                {
                    grd_Loading.Visibility = System.Windows.Visibility.Collapsed;
                }
            });
        }
        #endregion

        /// <summary>
        /// Disables the toolbar and grid, opens a client for the integration service at the
        /// page-supplied address, and sends every row record together with the selected entity's
        /// saved records. The completion handler re-enables the page and reloads.
        /// </summary>
        private void SaveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(delegate
            {
                grd_Loading.Visibility = Visibility.Visible;
            });
            tbbtn_Add.IsEnabled = false;
            tbbtn_Save.IsEnabled = false;
            tbbtn_Delete.IsEnabled = false;
            dg_MergeTags.IsEnabled = false;

            // This local scheme, taken from the address the application was loaded from, is used
            // here instead of the field set from the CRM server URL.
            string scheme = Application.Current.Host.Source.Scheme;
            BasicHttpBinding basicHttpBinding = null;

            EndpointAddress endpointAddress = null;
            // The address is the scheme, "://" and the string returned by sXML.
            Uri url = new Uri(Path.Combine(scheme + "://" + siteXML));

            // Only the exact scheme http gets an unsecured binding; any other scheme uses
            // transport security.
            basicHttpBinding = scheme == "http" ? new BasicHttpBinding(BasicHttpSecurityMode.None) : new BasicHttpBinding(BasicHttpSecurityMode.Transport);

            endpointAddress = new EndpointAddress(url);
            // TimeSpan(6, 0, 0) is six hours, applied to every timeout of the binding.
            basicHttpBinding.OpenTimeout = new TimeSpan(6, 0, 0);
            basicHttpBinding.CloseTimeout = new TimeSpan(6, 0, 0);
            basicHttpBinding.ReceiveTimeout = new TimeSpan(6, 0, 0);
            basicHttpBinding.SendTimeout = new TimeSpan(6, 0, 0);

            MCIntegrationClient client = new MCIntegrationClient(basicHttpBinding, endpointAddress);

            client.SaveMergeVarsInListCompleted += mcIntegrationService_SaveMergeVarsInListCompleted;

            // Every row record is sent, rows with an empty tag or no field included.
            ObservableCollection<MarketingListSynchronize.MCIntegrationService.DataGridRowMetaData> _DataGridRowMetaDataToSend = new ObservableCollection<MarketingListSynchronize.MCIntegrationService.DataGridRowMetaData>();

            foreach (DataGridRowMetaData dg in _newMergeTagRows)
            {
                MarketingListSynchronize.MCIntegrationService.DataGridRowMetaData _toSend = new MarketingListSynchronize.MCIntegrationService.DataGridRowMetaData();

                _toSend.AttributeType = dg.AttributeType;
                _toSend.DBMergeTag = dg.DBMergeTag;
                _toSend.DisplayName = dg.DisplayName;
                _toSend.EntityName = dg.EntityName;
                _toSend.MergeTage = dg.MergeTage;
                _toSend.RowNumber = dg.RowNumber;
                _toSend.SchemaName = dg.SchemaName;
                _toSend.OldMergeTag = dg.OldMergeTag;
                _toSend.EntityGuid = dg.EntityGuid;

                _DataGridRowMetaDataToSend.Add(_toSend);
            }

            // Only records of the selected entity are sent; those of other entities stay behind in
            // _otherCrmGuids.
            ObservableCollection<MarketingListSynchronize.MCIntegrationService.CRMGuids> _crmGuidsToSend = new ObservableCollection<MarketingListSynchronize.MCIntegrationService.CRMGuids>();

            foreach (CRMGuids cg in _crmGuids)
            {
                MarketingListSynchronize.MCIntegrationService.CRMGuids _toSend = new MarketingListSynchronize.MCIntegrationService.CRMGuids();

                _toSend.EntityName = cg.EntityName;
                _toSend.FieldName = cg.FieldName;
                _toSend.Guid = cg.Guid;
                _toSend.MergeTag = cg.MergeTag;

                _crmGuidsToSend.Add(_toSend);
            }

            // Passes both the list chosen in the combo box and the list id from the
            // mailchimpsetting record.
            client.SaveMergeVarsInListAsync(_DataGridRowMetaDataToSend, _crmGuidsToSend, cb_MailChimpLists.SelectedValue.ToString(), MCListID);
        }

        private void mcIntegrationService_SaveMergeVarsInListCompleted(object sender, SaveMergeVarsInListCompletedEventArgs e)
        {
            // Transport errors and service faults are shown. ErrorMsg can be read only when there was
            // no transport error.
            if (e.Error != null)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(e.Error.Message, "Error", MessageBoxButton.OK);
                });
            }
            else if (e.mcIntegrationFault != null)
            {
                Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(e.mcIntegrationFault.Message, "Error", MessageBoxButton.OK);
                });
            }

            if (e.Error == null && !string.IsNullOrWhiteSpace(e.ErrorMsg))
            {
               Dispatcher.BeginInvoke(delegate
                {
                    MessageBox.Show(e.ErrorMsg, "Error", MessageBoxButton.OK);
                });
            }

            // The toolbar and grid are re-enabled and the grid reloaded whatever the outcome, so
            // rows show what was actually stored.
            tbbtn_Add.IsEnabled = true;
            tbbtn_Save.IsEnabled = true;
            tbbtn_Delete.IsEnabled = true;
            dg_MergeTags.IsEnabled = true;

            _newMergeTagRows.Clear();
            LoadCRMFields(cb_CRMEntities.SelectedValue.ToString().ToLower());
            
        }
        #endregion

    }
}
