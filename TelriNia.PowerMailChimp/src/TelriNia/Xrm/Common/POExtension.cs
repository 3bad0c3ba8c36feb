using System;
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
