/*
 * Runs a Silverlight page that looks up the current user's key and folder filter through a chain
 * of asynchronous organization service calls, lists that user's email templates from the mailing
 * service in a grid, and then previews the chosen template or hands it back to the host page. Each
 * step starts the next from its own reply callback: user record, then WhoAmI, then connection
 * record, then folder list, then one or more template list requests. Failures show a message and,
 * at most steps, call the host page's closeWindow. The fields hold the shared state: the key, the
 * folder filter, the merged template list, the selected row and the preview flag. After loading,
 * the two buttons call SelectedTemplate, and IsPreview decides where the template's details go.
 */
namespace TemplateList
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using TelriNia.Xrm.OrganizationService;
    using TelriNia.PowerMailChimp.SL;
    using TelriNia.PowerMailChimp;
    using TelriNia.Dynamix.CRM.UserControls;
    using System.ServiceModel;
    using System.Windows.Browser;
    using static TelriNia.PowerMailChimp.SL.Types.List;
    using System.Collections.Generic;
    using TelriNia.PowerMailChimp.SL.Types;
    using System.Linq;

    using System.Collections.ObjectModel;
    using StreamDecoding;

    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Folder filter text read from the connection record; when it is empty, LoadTemplates
        /// lists templates without any folder filter.
        /// </summary>
        private string MC_FolderNames = string.Empty;
        /// <summary>
        /// Lowercased last name, set in RetriveSystemUser and passed to every PowerMailChimp
        /// instance the page creates.
        /// </summary>
        private string MC_Key = string.Empty;
        /// <summary>
        /// Holds the cleaned, truncated template markup; returnFunction sends this field to the
        /// host page.
        /// </summary>
        private string PreviewWithCodeHtml = "";
        /// <summary>
        /// Set by the button handlers before SelectedTemplate runs, and read when the template
        /// details arrive to choose between preview and return.
        /// </summary>
        private bool IsPreview = false;
        /// <summary>
        /// Grid row captured in SelectedTemplate; returnFunction reads its TemplateID and Name.
        /// </summary>
        private TemplateListInfo SelectedInfo = null;
        /// <summary>
        /// Scheme of the server base URL, passed to each PowerMailChimp constructor.
        /// </summary>
        private string OrgUrlScheme = string.Empty;
        /// <summary>
        /// Collects templates across replies; a null UserTemplates means no reply has arrived yet.
        /// </summary>
        private TemplateListResult AllTemplateInfo = new TemplateListResult();
        public MainPage()
        {
            InitializeComponent();
            // The scheme is read before the chain starts because every later PowerMailChimp
            // construction uses it.
            OrgUrlScheme = ServiceUtility.GetServerBaseUrl().Scheme;
            // Starts the lookup chain; the constructor returns before any reply arrives.
            RetrieveMailChimpKey();
        }
        /// <summary>
        /// This method is used for retrieving the active system user that holds the key
        /// </summary>
        private void RetrieveMailChimpKey()
        {
            try
            {
                // Active users have statecode 0. Together with the EqualUserId condition, the
                // query matches only the calling user, and only if that user is active.
                ConditionExpression CE_ActiveUser = new ConditionExpression();
                CE_ActiveUser.Operator = ConditionOperator.Equal;
                CE_ActiveUser.AttributeName = "statecode";
                CE_ActiveUser.Values.Add("0");
                // The key is held by the current user.
                ConditionExpression CE_Me = new ConditionExpression() { AttributeName = "systemuserid", Operator = ConditionOperator.EqualUserId };

                // Only statecode and lastname are fetched; lastname becomes the key.
                QueryExpression QE_SysUser = new QueryExpression() { EntityName = "systemuser", ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string>() { "statecode" , "lastname"} }, Criteria = new FilterExpression() { Conditions = new ObservableCollection<ConditionExpression>() { CE_ActiveUser, CE_Me } } };
                OrganizationRequest request = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                request["Query"] = QE_SysUser;
                IOrganizationService Server = ServiceUtility.GetSoapService();
                // The proxy is passed as async state so that the callback calls EndExecute on the
                // same instance.
                Server.BeginExecute(request, new AsyncCallback(RetriveSystemUser), Server);
            }
            catch (Exception ex)
            {
                // Only errors raised while building or sending the request land here, on the
                // calling thread; errors in the reply surface in RetriveSystemUser.
                MessageBox.Show("Fetching Error..." + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the reply's thread, so every message box and closeWindow call goes through the
        /// Dispatcher.
        /// </summary>
        private void RetriveSystemUser(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection entityCol = null;
            string sKeyValue = string.Empty;
            try
            {
                response = ((IOrganizationService)result.AsyncState).EndExecute(result);
                entityCol = (EntityCollection)response["EntityCollection"];
                sKeyValue = string.Empty;
                if (entityCol != null)
                {
                    if (entityCol.Entities.Count > 0)
                    {
                        // Only the first returned user is used.
                        Entity enUser = entityCol.Entities[0];
                        if (enUser.Attributes.ContainsKey("lastname"))
                            sKeyValue = enUser.GetAttributeValue<string>("lastname").ToLower();
                        else
                        {
                            // A missing last name, an empty result and a null collection all end
                            // the same way: a message, a close request, and a return before MC_Key
                            // is set, so the chain stops.
                            Dispatcher.BeginInvoke(() => MessageBox.Show("Please update current user with valid Last name", "Template List", MessageBoxButton.OK));
                            Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
                            return;
                        }
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(() => MessageBox.Show("Please update current user with valid Last name", "Template List", MessageBoxButton.OK));
                        Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
                        return;
                    }

                }
                else
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show("Please update current user with valid Last name", "Template List", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
                    return;
                }
                // The key passed to the mailing service is the lowercased last name of the current
                // user.
                this.MC_Key = sKeyValue;
                // Continues the chain with the WhoAmI request.
                RequestCurrentUser(MC_Key);
            }
            catch (Exception ex)
            {
                // A failed EndExecute or cast also closes the window.
                Dispatcher.BeginInvoke(() => MessageBox.Show("Error fetching Connection." + Environment.NewLine + "Details:" + ex.Message, "Template List", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
            }
        }


        private void RequestCurrentUser(string _MC_Key)
        {
            // The WhoAmI request is built and sent on the UI thread.
            Dispatcher.BeginInvoke(() =>
            {
                OrganizationRequest request = new OrganizationRequest() { RequestName = "WhoAmI" };
                IOrganizationService Server = ServiceUtility.GetSoapService();
                Server.BeginExecute(request, new AsyncCallback(RetrieveCurrentUser), Server);
            });
        }

        private void RetrieveCurrentUser(IAsyncResult result)
        {
            try
            {
                OrganizationResponse response = ((IOrganizationService)result.AsyncState).EndExecute(result);
                // The user id is parsed from its string form; a malformed value throws and is
                // caught below.
                Guid userId = new Guid(response["UserId"].ToString());
                // The connection query is built on the UI thread with the owner condition set to
                // that id.
                Dispatcher.BeginInvoke(() =>
                {
                    ConditionExpression CE_User = new ConditionExpression();
                    CE_User.Operator = ConditionOperator.Equal;
                    CE_User.AttributeName = "ownerid";
                    CE_User.Values.Add(userId);

                    // Only the first connection record owned by the current user is read. Its
                    // folder names field fills MC_FolderNames, which LoadTemplates then
                    // reads as a folder filter.
                    QueryExpression QE_Connection = new QueryExpression() { EntityName = "new_mailchimpconnection", ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string>() { "new_name", "new_foldernames" } }, Criteria = new FilterExpression() { Conditions = new ObservableCollection<ConditionExpression>() { CE_User } } };
                    OrganizationRequest request = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                    request["Query"] = QE_Connection;
                    IOrganizationService Server = ServiceUtility.GetSoapService();
                    Server.BeginExecute(request, new AsyncCallback(RetrieveConnectionFolders), Server);
                });
            }
            catch (Exception ex)
            {
                // On failure at this step only a message is shown; the window is not closed.
                Dispatcher.BeginInvoke(() => MessageBox.Show("Fetching Error..." + ex.Message));
            }
        }

        private void RetrieveConnectionFolders(IAsyncResult result)
        {
            OrganizationResponse response = null;
            EntityCollection entityCol = null;
            try
            {
                response = ((IOrganizationService)result.AsyncState).EndExecute(result);
                entityCol = (EntityCollection)response["EntityCollection"];
                // One message serves both the empty-result and the null-collection cases.
                string message = "No Connection record was found for the current user.";
                if (entityCol != null)
                {
                    if (entityCol.Entities.Count > 0)
                    {
                        Entity enCon = entityCol.Entities[0];
                        // A missing folder names attribute resets the filter to empty, which makes
                        // LoadTemplates list all templates.
                        if (enCon.Attributes.ContainsKey("new_foldernames"))
                            MC_FolderNames = enCon.GetAttributeValue<string>("new_foldernames").ToString();
                        else
                            MC_FolderNames = "";
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(() => MessageBox.Show(message, "Template List", MessageBoxButton.OK));
                        Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
                        return;
                    }
                }
                else
                {
                    Dispatcher.BeginInvoke(() => MessageBox.Show(message, "Template List", MessageBoxButton.OK));
                    Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
                    return;
                }
                // MC_Key was set in RetriveSystemUser before this chain step was reached.
                LoadFolders(MC_Key);
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(() => MessageBox.Show(ex.Message, "Connection Error", MessageBoxButton.OK));
                Dispatcher.BeginInvoke(() => HtmlPage.Window.Invoke("closeWindow"));
            }
        }

        private void LoadFolders(string _MC_Key)
        {
            // A new client instance is created, and the folder reply handler is attached to this
            // instance.
            PowerMailChimp pymc = new PowerMailChimp(_MC_Key, OrgUrlScheme);

            //bring in the folders first and only display templates in Folders
            Dispatcher.BeginInvoke(() => pymc.FoldersList(Folder.Type.Template));
            // Only template folders are requested; the reply goes to pymc_evtFolderList.
            pymc.evtFolderList += new PowerMailChimp.dlgFolderList(pymc_evtFolderList);
        }

        private void pymc_evtFolderList(MCList<FolderListResult> folders)
        {
            // The folder list, which may be null, becomes the input for matching folder names.
            LoadTemplates(folders);
        }

        private void LoadTemplates(MCList<FolderListResult> folders)
        {
            // One client and one TemplateFilters object are shared by every request issued below.
            PowerMailChimp pymc = new PowerMailChimp(MC_Key, OrgUrlScheme);
            TemplateFilters TF = new TemplateFilters();
            bool FoundFolder = false;
            // All three checks together mean empty or null.
            if (MC_FolderNames == string.Empty || MC_FolderNames == "" || MC_FolderNames == null)
            {
                TF.IncludeDragDrop = true;
                // With no filter, templates are requested without a folder and with drag-and-drop
                // templates included.
                Dispatcher.BeginInvoke(() => pymc.TemplatesList(null, TF));
                pymc.evtTemplatesList += new PowerMailChimp.dlgTemplatesList(pymc_evtTemplatesList);
            }
            else
            {
                // Entries are split on '|' or ';' and empty ones dropped, so "News|[Promo;;" gives
                // "News" and "[Promo".
                string[] foldarName = MC_FolderNames.Split(new char[] { '|', ';' }, StringSplitOptions.RemoveEmptyEntries);
                Dispatcher.BeginInvoke(() =>
                {
                    if (folders != null)
                    {
                        for (int i = 0; i < foldarName.Length; i++)
                        {
                            // An entry containing "[" becomes a case-insensitive substring match
                            // after every "[" is removed; "[Promo" matches a folder named "Spring
                            // Promotions" because "promo" occurs in "spring promotions".
                            if (foldarName[i].Contains("[") == true)
                            {
                                for (int j = 0; j < folders.Count; j++)
                                {
                                    string innerFoldername = foldarName[i].Replace("[", "");
                                    if (folders[j].FolderName.ToLower().Contains(innerFoldername.ToLower()) == true)
                                    {
                                        // Each matching folder sets FolderID and sends its own
                                        // template request, so several matching folders produce
                                        // several replies, which FillTemplateGrid merges.
                                        TF.FolderID = folders[j].FolderId.ToString();
                                        TF.IncludeDragDrop = true;
                                        pymc.TemplatesList(TF);
                                        pymc.evtTemplatesList += new PowerMailChimp.dlgTemplatesList(pymc_evtTemplatesList);
                                        FoundFolder = true;
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < folders.Count; j++)
                                {
                                    // Entries without "[" must equal the folder name, ignoring
                                    // case.
                                    if (folders[j].FolderName.ToLower().Equals(foldarName[i].ToLower()) == true)
                                    {
                                        TF.FolderID = folders[j].FolderId.ToString();
                                        TF.IncludeDragDrop = true;
                                        pymc.TemplatesList(TF);
                                        pymc.evtTemplatesList += new PowerMailChimp.dlgTemplatesList(pymc_evtTemplatesList);
                                        FoundFolder = true;
                                    }
                                }
                            }
                        }
                    }
                    // When the folder list is null or no entry matched any folder, OK and Preview
                    // are disabled and loading stops, but the window stays open.
                    if (FoundFolder != true)
                    {
                        MessageBox.Show("Connection settings in Power Mail Chimp may be incorrect. The attribute [Folder Names] under Connection entity had Folder names which couldnt fetch any items from Mail Chimp. Please fix it and try again.", "Template List", MessageBoxButton.OK);
                        OkButton.IsEnabled = false;
                        PreviewButton.IsEnabled = false;
                        LoadingBar.Visibility = System.Windows.Visibility.Collapsed;
                    }
                });
            }
        }

        private void pymc_evtTemplatesList(TemplateListResult tlr)
        {
            // The reply arrives on the request's thread, so the grid is filled on the UI thread.
            Dispatcher.BeginInvoke(() => FillTemplateGrid(tlr));
        }

        private void FillTemplateGrid(TemplateListResult tlr)
        {
            // On the first result the incoming list is adopted as the running collection; later
            // results are merged into it, one callback per folder request. A reply without user
            // templates adds nothing.
            if (AllTemplateInfo.UserTemplates == null)
                AllTemplateInfo.UserTemplates = tlr.UserTemplates;
            else if (tlr.UserTemplates != null)
            {
                foreach (TemplateListInfo templateItem in tlr.UserTemplates)
                {
                    // Each incoming template is added unless the list already contains it.
                    if (!AllTemplateInfo.UserTemplates.Contains(templateItem))
                        AllTemplateInfo.UserTemplates.Add(templateItem);
                }
            }

            if (AllTemplateInfo.UserTemplates != null)
            {
                // Grouping by TemplateID and taking the first of each group shows one row per ID,
                // whatever the Contains check let through.
                var distinctTemplates = from t in AllTemplateInfo.UserTemplates group t by t.TemplateID into g select g.FirstOrDefault();
                TemplateGrid.ItemsSource = distinctTemplates;
            }
            // The loading bar is hidden after every reply, including the first of several.
            LoadingBar.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (TemplateGrid.SelectedItem != null)
            {
                // With IsPreview false, the reply goes to returnFunction instead of the preview.
                IsPreview = false;
                SelectedTemplate(MC_Key);
            }
            else
            {
                MessageBox.Show("Select Email template from list", "Error", MessageBoxButton.OK);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Calls the host page's closeWindow function; nothing is returned to the host.
            HtmlPage.Window.Invoke("closeWindow");
        }

        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            if (TemplateGrid.SelectedItem != null)
            {
                // Shown until UseTemplateInfo's preview branch hides it.
                LoadingBar.Visibility = System.Windows.Visibility.Visible;
                IsPreview = true;
                SelectedTemplate(MC_Key);
            }
            else
                MessageBox.Show("Select Email template from list to preview", "Error", MessageBoxButton.OK);
        }

        private void SelectedTemplate(string _MC_Key)
        {
            PowerMailChimp pymc = new PowerMailChimp(_MC_Key, OrgUrlScheme);
            Template_Info_Types_Options TTO = new Template_Info_Types_Options();
            // SelectedInfo is kept for returnFunction, which runs later in a separate callback.
            SelectedInfo = (TemplateListInfo)TemplateGrid.SelectedItem;
            int TemplateId = SelectedInfo.TemplateID;
            // The details request uses default options; the reply goes to
            // pymc_evtListTemplateInfo.
            Dispatcher.BeginInvoke(() => pymc.GetTemplateInfo(TemplateId, TTO));
            pymc.evtListTemplateInfo += new PowerMailChimp.dlgListTemplateInfo(pymc_evtListTemplateInfo);
        }

        private void pymc_evtListTemplateInfo(TemplateInfo ti)
        {
            // The template details are handled on the UI thread.
            Dispatcher.BeginInvoke(() => UseTemplateInfo(ti));
        }

        private void UseTemplateInfo(TemplateInfo ti)
        {
            // The cleaner is only used in the return branch.
            HtmlCleaner cleaner = new HtmlCleaner();
            if (IsPreview == true)
            {
                //Launching page to show HTML Preview with Code
                // Source is the template's HTML itself, not an address: the host page writes it into
                // its preview frame.
                HtmlPage.Window.Invoke("SelectedTempPreview", ti.Source);
                LoadingBar.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                // The template source is run through HtmlCleaner.getWebContent before it is
                // returned.
                PreviewWithCodeHtml = cleaner.getWebContent(ti.Source);
                // Cap the returned markup at 4000 characters, so a page of 10000 characters comes
                // back as its first 4000; the full template source is still passed alongside it.
                if (PreviewWithCodeHtml.Length > 4000)
                {
                    PreviewWithCodeHtml = PreviewWithCodeHtml.Substring(0,4000);
                }
                // The truncated markup is queued together with the full source for returnFunction.
                Dispatcher.BeginInvoke(() => returnFunction(PreviewWithCodeHtml, ti.Source));
            }
        }

        private void returnFunction(string previewWithCodeHtml,string mcSource)
        {
            //Launching page to show HTML Preview with Code
            HtmlPage.Window.Invoke("GoToPreview", SelectedInfo.TemplateID, SelectedInfo.Name, PreviewWithCodeHtml, mcSource);
        }

    }
}
