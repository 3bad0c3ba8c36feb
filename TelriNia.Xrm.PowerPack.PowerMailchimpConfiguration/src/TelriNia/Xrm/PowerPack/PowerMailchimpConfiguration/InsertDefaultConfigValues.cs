using System;
using System.Json;
using TelriNia.Xrm.PowerPack;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    /// <summary>
    /// Gives the PowerMailchimpConfiguration properties that have no value a default one. CRM keeps an
    /// empty value as null, and the screen lists only properties with a value (po_Value ne null), so a
    /// property without one could not be seen or set again.
    /// </summary>
    public class InsertDefaultConfigValues
    {
        public const string DefaultValue = "(not set)";

        public InsertDefaultConfigValues()
        {
        }

        // Synchronous, so the screen's first load (RetrieveSetup, right after) finds the defaults. A failure
        // here leaves the properties as they were; that load, on the same entity set, reports its own.
        public void CheckForExistingRecord()
        {
            try
            {
                JsonArray properties = CrmODataService.RetrieveMultipleSync("po_configurationpropertySet?$filter=po_Value eq null and po_ConfigCode/Name eq 'PowerMailchimpConfiguration'&$select=po_configurationpropertyId");
                foreach (JsonValue property in properties)
                {
                    JsonObject value = new JsonObject();
                    value["po_Value"] = DefaultValue;
                    CrmODataService.UpdateSync((string)property["po_configurationpropertyId"], "po_configurationproperty", value.ToString());
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
