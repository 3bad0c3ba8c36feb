using System;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    /// <summary>
    /// One po_configurationproperty row of the screen: its value as edited (Value) and as last loaded or
    /// saved (OValue), so that SaveSetup sends only the changed ones.
    /// </summary>
    public class PropertyItem
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string OValue { get; set; }
    }
}
