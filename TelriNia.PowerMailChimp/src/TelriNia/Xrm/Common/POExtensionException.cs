/*
 * Exception the extension plugin raises for missing configuration or unresolved extension classes.
 */
using System;

namespace TelriNia.Xrm.Common
{
    public class POExtensionException : System.Exception
    {

        public POExtensionException() { }

        public POExtensionException(string strMessage) : base(strMessage) { }

    }
}
