using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using TelriNia.Xrm.OrganizationService;
using TelriNia.Xrm.PowerPack.Service;

namespace TelriNia.Xrm.PowerPack
{
    /// <summary>
    /// The licence registration of one PowerPack configuration. Each request goes to the Registration
    /// plug-in as a RetrieveMultiple of its relay entity, whose conditions carry the name "telrinia_data"
    /// and the value "0:" (look up) or "1:" (save) + base64 of the DataContract-serialized object[]
    /// (RegistrationHandler reads it so). The one record that comes back holds the licensing service's
    /// Data, or the plug-in's error text under RegistrationHandler's message token.
    /// Status, Trial and ActionIsBuy are read from that Data alone: before a reply, and after a reply
    /// that is not a readable Data, there is none and they say not licensed.
    /// </summary>
    public class PowerPackRegistration : INotifyPropertyChanged
    {
        private const string PLUGIN_MESSAGE_TOKEN = "{p}||{/po}";

        private IRegistration _configuration;
        private Data _data;
        private int _quantity;

        public PowerPackRegistration(IRegistration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// The requests travel through CRM, in the user's CRM session: the only way this screen has.
        /// </summary>
        public bool CrmLoginRequired { get; set; }

        public RegistrationStatus Status
        {
            get { return _data == null ? RegistrationStatus.NotRegistered : _data.Status; }
        }

        // The service marks a trial in the reply's attributes.
        public bool Trial
        {
            get { return _data != null && _data.Attributes != null && _data.Attributes.ContainsKey("Trial") && true.Equals(_data.Attributes["Trial"]); }
        }

        // The reply's action says what the screen offers: "Buy" when a purchase is open.
        public bool ActionIsBuy
        {
            get { return _data != null && _data.Action == "Buy"; }
        }

        // The number of licences the user asks for; it travels in the saved Data's attributes.
        public int Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged("Quantity");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Retrieve()
        {
            Send("0:", new object[] { NewOperationId() }, "Retrieving the registration...");
        }

        // A purchase when the service offers one, else a registration.
        public void Submit()
        {
            Send("1:", new object[] { NewOperationId(), NewData(ActionIsBuy ? "Buy" : "Register") }, "Submitting the registration...");
        }

        public void Unsubscribe()
        {
            Send("1:", new object[] { NewOperationId(), NewData("Unsubscribe") }, "Unsubscribing...");
        }

        private OperationId NewOperationId()
        {
            OperationId operationId = new OperationId();
            operationId.Code = _configuration.PowerPackCode;
            operationId.OrgId = _configuration.OrganizationGuid;
            operationId.OrgName = _configuration.OrganizationName;
            return operationId;
        }

        private Data NewData(string action)
        {
            Data data = new Data();
            data.Name = _configuration.PowerPackCode;
            data.Action = action;
            data.Attributes = new Dictionary<string, object>();
            data.Attributes["Quantity"] = _quantity;
            return data;
        }

        // The relay entity and attributes the Registration plug-in is registered on (Registration.cs).
        private static ConfigurationEntity NewRelayEntity()
        {
            ConfigurationEntity relay = new ConfigurationEntity();
            relay.EntityName = "telrinia_hoekenpannetje";
            relay.POName = "telrinia_poname";
            relay.POValue = "telrinia_povalu";
            relay.PONameValue = "telrinia_data";
            return relay;
        }

        private void Send(string prefix, object[] request, string progress)
        {
            _configuration.RegistrationMessage(progress);
            try
            {
                ConfigurationEntity relay = NewRelayEntity();
                using (MemoryStream stream = new MemoryStream())
                {
                    new DataContractSerializer(typeof(object[]), new List<Type>() { typeof(OperationId), typeof(Data) }).WriteObject(stream, request);
                    relay.POValueValue = prefix + Convert.ToBase64String(stream.ToArray());
                }

                ConditionExpression name = new ConditionExpression() { AttributeName = relay.POName, Operator = ConditionOperator.Equal };
                name.Values.Add(relay.PONameValue);
                ConditionExpression value = new ConditionExpression() { AttributeName = relay.POValue, Operator = ConditionOperator.Equal };
                value.Values.Add(relay.POValueValue);

                QueryExpression query = new QueryExpression() { EntityName = relay.EntityName, ColumnSet = new ColumnSet() { Columns = new ObservableCollection<string> { relay.POName, relay.POValue } }, Criteria = new FilterExpression() { Conditions = new ObservableCollection<ConditionExpression> { name, value } } };
                OrganizationRequest retrieveMultiple = new OrganizationRequest() { RequestName = "RetrieveMultiple" };
                retrieveMultiple["Query"] = query;

                IOrganizationService service = ServiceUtility.GetSoapService();
                service.BeginExecute(retrieveMultiple, Received, service);
            }
            catch (Exception ex)
            {
                Answer(null, ex.Message);
            }
        }

        // Runs on the service's thread: the answer goes to the screen on the UI thread.
        private void Received(IAsyncResult result)
        {
            Data data = null;
            string error = null;
            try
            {
                OrganizationResponse response = ((IOrganizationService)result.AsyncState).EndExecute(result);
                EntityCollection records = (EntityCollection)response["EntityCollection"];
                ConfigurationEntity relay = NewRelayEntity();
                string name = null;
                if (records != null && records.Entities.Count > 0)
                {
                    name = records.Entities[0].GetAttributeValue<string>(relay.POName);
                    relay.POValueValue = records.Entities[0].GetAttributeValue<string>(relay.POValue);
                }

                if (name == relay.PONameValue)
                {
                    using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(relay.POValueValue)))
                    {
                        data = (Data)new DataContractSerializer(typeof(Data)).ReadObject(stream);
                    }
                }
                else if (name == PLUGIN_MESSAGE_TOKEN)
                {
                    error = relay.POValueValue;
                }
                else
                {
                    error = "The registration service gave no answer.";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            Deployment.Current.Dispatcher.BeginInvoke(() => Answer(data, error));
        }

        private void Answer(Data data, string error)
        {
            _data = data;
            RaisePropertyChanged("");
            if (error == null)
            {
                _configuration.RegistrationMessage(data.Description);
                _configuration.RegistrationResponse(true, data.Description);
            }
            else
            {
                _configuration.RegistrationMessage("The registration failed.");
                _configuration.RegistrationResponse(false, error);
            }
        }
    }
}
