/*
 * View model for the Mailchimp PowerPack configuration screen, combining license registration with
 * editing of stored configuration properties. The constructor wires a PowerPackRegistration back
 * to this object, runs the default-record check, and starts an asynchronous OData query for the
 * setup properties. SaveSetup sends each edited PropertyItem as a synchronous update. IsBusy is
 * raised while work runs, and it is cleared again when an error alert is shown on the UI thread.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Json;
using System.Windows;
using System.Windows.Browser;
using TelriNia.Xrm.PowerPack;
using TelriNia.Xrm.PowerPack.Service;
using System.Text;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    public partial class PowerMailchimpConfigurationViewModel : IRegistration, INotifyPropertyChanged
    {
        //----------------------------------------------
        // Constants
        //----------------------------------------------
        private const string HtmlElementIDPrefix = "setup_";
        /// <summary>
        /// Holds the latest text passed in through RegistrationMessage.
        /// </summary>
        private string _progress = "";   
        private PowerPackRegistration _Registration ;     
        ObservableCollection<PropertyItem> _SetupProperties = new ObservableCollection<PropertyItem>();
        //Busy state
        private bool _IsBusy = false;
        private string _organizationGuid = string.Empty;
        private string _organizationName = string.Empty;
        

        //----------------------------------------------
        // CONSTRUCTOR
        //----------------------------------------------
        public PowerMailchimpConfigurationViewModel(string OrganizationGuid, string OrganizationName)
        {
            // Passing this object gives the registration access to the IRegistration members
            // below, such as ConfigKey and the message and response callbacks.
            _Registration = new PowerPackRegistration(this);
            _Registration.CrmLoginRequired = true;
            _Registration.PropertyChanged += new PropertyChangedEventHandler(Registration_PropertyChanged);
            this._organizationGuid = OrganizationGuid;
            this._organizationName = OrganizationName;

            new InsertDefaultConfigValues().CheckForExistingRecord();

            RetrieveSetup();
        }

        //Hook the registration property changed. Needed to raise CanSubmit event
        private void Registration_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name means every property changed, so CanSubmit is re-announced
            // both for a Quantity change and for a full refresh.
            if (e.PropertyName == "Quantity" || e.PropertyName == "")
            {
                RaisePropertyChanged("CanSubmit");
            }
        }

        public string Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                this.RaisePropertyChanged("Progress");
            }
        }

        public PowerPackRegistration Registration
        {
            get { return _Registration; }
        }

        public bool ShowPaymentSection
        {
            get
            {

                // When the registration is Active or a trial, the section is shown only if
                // ActionIsBuy is set; for any other status it is always shown.
                return ((_Registration.Status == RegistrationStatus.Active)
                    || (_Registration.Trial))
                    ? _Registration.ActionIsBuy
                    : true;
            }
        }

        public string Status
        {
            // Prefixes the status value, for example "Status: Active".
            get { return "Status: " + _Registration.Status; }
        }


        //Check to see if the UI is in a busy state
        public bool IsBusy
        {
            get
            {
                return _IsBusy;
            }
            set
            {
                _IsBusy = value;
                this.RaisePropertyChanged("IsBusy");
            }
        }

        public ObservableCollection<PropertyItem> SetupProperties
        {
            get { return _SetupProperties; }
            set
            {
                _SetupProperties = value;
                this.RaisePropertyChanged("SetupProperties");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        //Specify the PowerPack Code used by this Configuration. Needed for license checking:constructor
        public string PowerPackCode
        {
            // This code is used both as the configuration record name in ConfigKey and as the
            // filter value in RetrieveSetup.
            get { return "PowerMailchimpConfiguration"; }
        }

        // ----------------------------------------------
        // Implement IRegistration
        // ----------------------------------------------

        //Returns configuration key values.

        public ConfigurationEntity ConfigKey
        {
            get
            {
                // A new entity is built on every read, naming the fields of
                // po_configurationproperty that hold the record name and value, with an empty
                // value.
                ConfigurationEntity key = new ConfigurationEntity();
                key.EntityName = "po_configurationproperty";
                key.PrimaryKey = "po_configurationpropertyid";
                key.POName = "po_name";
                key.PONameValue = this.PowerPackCode;
                key.POValue = "po_Value";
                key.POValueValue = "";
                return key;
            }
        }

        public void RegistrationMessage(string message)
        {
            Progress = message;
        }


        //Handles the response from the RetrieveRegistration(); 
        public void RegistrationResponse(bool success, string message)
        {
            // Raising with an empty name refreshes every binding, so Status, ShowPaymentSection
            // and CanSubmit all update after a registration reply.
            RaisePropertyChanged("");
            if (success == false)
            {
                MessageBoxResult result = MessageBox.Show(message);
            }
        }

        public void RetrieveRegistration()
        {
            _Registration.Retrieve();
        }

        public void Submit()
        {
            _Registration.Submit();
        }
         public void Unsubscribe()
        {
            _Registration.Unsubscribe();
        }
         
        //Retrieve the existing Configuration settings
        public void RetrieveSetup()
        {
            try
            {
                this.IsBusy = true;
                // Selects records whose po_Value is not null and whose config code name equals
                // PowerPackCode, returning only the id, name, value and config code columns.
                string sUrl = "po_configurationpropertySet?$filter=po_Value ne null and po_ConfigCode/Name eq '" + this.PowerPackCode + "'&$select=po_configurationpropertyId,po_Name,po_Value,po_ConfigCode";
                // The request completes asynchronously, so IsBusy stays true here and is not reset
                // by this method.
                CrmODataService.RetrieveMultiple(sUrl, RetriveSetupCallback);
            }
            catch (Exception ex)
            {
                // The error alert also clears IsBusy once it runs on the UI thread.
                DisplayErrorDetails(ex);
            }
        }

        //Save the Setup information.
        public void SaveSetup()
        {
            try
            {
                this.IsBusy = true;
                // Properties are updated one at a time in collection order. A failed update only
                // queues an alert, so the loop carries on with the next item.
                foreach (PropertyItem property in _SetupProperties)
                {
                    UpdateConfigurationProperty(property);
                }
                // The updates run synchronously, so by this point every changed property has been
                // sent.
                this.IsBusy = false;
            }
            catch (Exception ex)
            {
                DisplayErrorDetails(ex);
            }

        }

        #region private methods

        //This is called when a property is updated.
        private void UpdateConfigurationProperty(PropertyItem PropertyValue)
        {
            // OValue holds the last value known to be saved, so only properties edited since then
            // cause a request.
            if (!PropertyValue.Value.Equals(PropertyValue.OValue))
            {
                JsonObject _UpdateFilterEntry = new JsonObject();

                // The request body carries only the value field, for example {"po_Value":"abc"}.
                _UpdateFilterEntry["po_Value"] = PropertyValue.Value;
                String _UpdateJsonString = _UpdateFilterEntry.ToString();
                ScriptObject _XMLHttpRequestObj = CrmODataService.UpdateSync(PropertyValue.Id.ToString(), "po_configurationproperty", _UpdateJsonString);
                String _Response = (String)_XMLHttpRequestObj.GetProperty("responseText");
                string _Status = (string)_XMLHttpRequestObj.GetProperty("message");
                // The request object reports its outcome through the responseText, message and
                // UpdateSucceeded properties.
                bool _Success = (bool)_XMLHttpRequestObj.GetProperty("UpdateSucceeded");

                if (!_Success)
                {
                    this.DisplayCRMError(_Response, _Status);
                }
                else
                {
                    // Recording the saved value means the next SaveSetup skips this item unless it
                    // is edited again.
                    PropertyValue.OValue = PropertyValue.Value;

                }

            }
        }

        //Handles when a CRM odata request had a valid response, but that response had error messages in it.
        //If this occurs, it will display the error message, and will exit processing for that record.

        //This is called when a request comes back from CRM in the following format:
        //{"error":{
        //  "code":"",
        //  "message":{
        //    "lang":"en-US",
        //    "value":"Can add no more than 1 records when CrmRecordToken is non-zero."
        //  }
        //}}

        //The simply builds an alert box, and displays the message to the user.
        private void DisplayCRMError(String sResponseText, String sStatus)
        {
            // The status text is always shown, and the CRM error detail is appended to it when one
            // can be found.
            string MessageToDisplay = sStatus;
            try
            {
                // With the sample body above, this walk yields the status followed by "Error: Can
                // add no more than 1 records when CrmRecordToken is non-zero.".
                JsonObject jResponse = (JsonObject)JsonValue.Parse(sResponseText);
                jResponse = (JsonObject)jResponse["error"];

                if (null != jResponse)
                {
                    jResponse = (JsonObject)jResponse["message"];
                    if (null != jResponse)
                    {
                        JsonValue jTmpVal = jResponse["value"];
                        if (null != jTmpVal)
                        {
                            MessageToDisplay = MessageToDisplay + "\r\nError: " + (string)jTmpVal;
                        }
                    }
                }
            }
            catch
            {
                // Text that does not parse, or that is not a JSON object at each step, falls back
                // to showing the raw response.
                MessageToDisplay = MessageToDisplay + "\r\nCouldn't parse if is a valid JSON string.\r\nRaw string: " + sResponseText;

            }

            _CrmAlertDispayHelper(MessageToDisplay);
        }

        //Handle an exception that is caused when a web request couldn't be made.
        //Iterate any inner exceptions, and display the stack trace.
        private void DisplayErrorDetails(Exception ex)
        {
            string SpacerStr = "";
            StringBuilder sb = new StringBuilder();

            // Walks from the outermost exception inward, putting a separator before each inner
            // exception's message and stack trace.
            for (; !(null == ex); ex = ex.InnerException)
            {
                sb.Append(SpacerStr);
                sb.AppendLine(ex.Message);
                sb.AppendLine(ex.StackTrace);
                SpacerStr = "\r\n\t\t---";
            }

            _CrmAlertDispayHelper(sb.ToString());

        }

        //Handle displaying the alert in a centralized manner. This insures that the message is always displayed from the UI thread.
        private void _CrmAlertDispayHelper(String MessageToDisplay)
        {
            // Clearing IsBusy inside the same delegate keeps the flag change on the UI thread
            // alongside the alert.
            Action UpdateDisplayAlert = delegate()
            {
                IsBusy = false;
                MessageBox.Show(MessageToDisplay, "Message", MessageBoxButton.OK);
            };

            // BeginInvoke queues the delegate without waiting, so callers on any thread return
            // before the message box appears.
            Deployment.Current.Dispatcher.BeginInvoke(UpdateDisplayAlert);

        }
        #endregion

    }
}
