/*
 * Adds to the configuration view model the read-only values it exposes to the registration and to
 * the submit button. It also holds the handler that turns RetrieveSetup's rows into the editable
 * property list.
 */
using System;
using System.Collections.ObjectModel;
using System.Json;
using System.Windows;
using TelriNia.Xrm.PowerPack;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    public partial class PowerMailchimpConfigurationViewModel
    {
        // The payment section's Submit needs a number of licences.
        public bool CanSubmit
        {
            // A quantity of zero or less keeps Submit unavailable.
            get { return _Registration.Quantity > 0; }
        }

        // IRegistration: the organization a licence is asked for.
        public string OrganizationGuid
        {
            get { return _organizationGuid; }
        }

        public string OrganizationName
        {
            get { return _organizationName; }
        }

        // The answer of RetrieveSetup's query, on the request's thread: one PropertyItem a row.
        private void RetriveSetupCallback(JsonArray results, Exception error)
        {
            // A failed query is reported at once, before any list is built, and the list shown
            // before stays in place.
            if (error != null)
            {
                DisplayErrorDetails(error);
                return;
            }

            // Building the collection and setting bound properties has to happen on the UI thread.
            Deployment.Current.Dispatcher.BeginInvoke(delegate()
            {
                try
                {
                    ObservableCollection<PropertyItem> properties = new ObservableCollection<PropertyItem>();
                    foreach (JsonValue row in results)
                    {
                        PropertyItem property = new PropertyItem();
                        property.Id = new Guid((string)row["po_configurationpropertyId"]);
                        property.Name = (string)row["po_Name"];
                        property.Value = (string)row["po_Value"];
                        // OValue starts equal to Value, so a row counts as changed only after it
                        // is edited.
                        property.OValue = property.Value;
                        properties.Add(property);
                    }
                    // The list is swapped whole, so the grid sees one property change rather than
                    // one per row. A row that fails to parse above leaves the previous list and
                    // IsBusy as they were.
                    SetupProperties = properties;
                    IsBusy = false;
                }
                catch (Exception ex)
                {
                    DisplayErrorDetails(ex);
                }
            });
        }
    }
}
