using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;

namespace TelriNia.Xrm.Common
{
    /// <summary>
    /// An extension that POExtensionPlugin runs by name: it computes the value that the query's
    /// value field returns.
    /// </summary>
    public abstract class POExtension
    {
        /// <summary>
        /// The configured params plus the plugin's settings (entity, entityIdField, nameField,
        /// valueField, extensionName); empty when built with the parameterless constructor.
        /// </summary>
        protected Dictionary<string, string> m_dctParams;

        protected POExtension()
        {
            m_dctParams = new Dictionary<string, string>();
        }

        protected POExtension(Dictionary<string, string> dctParams)
        {
            m_dctParams = dctParams ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Runs the extension on the value condition's string, as the calling user.
        /// </summary>
        public abstract string Execute(string strParams, IServiceProvider context, IOrganizationService service);

        /// <summary>
        /// The text put into the value field when the plugin fails.
        /// </summary>
        public static string ReportError(string message)
        {
            return "Error: " + message;
        }
    }
}
