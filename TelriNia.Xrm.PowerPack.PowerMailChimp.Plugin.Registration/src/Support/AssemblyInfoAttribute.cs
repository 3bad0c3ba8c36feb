using System;
using System.Reflection;
using TelriNia.Xrm.Support;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("TelriNia.Xrm.PowerPack.PowerMailChimp.Plugin.Registration")]
[assembly: AssemblyDescription("Save Registration Plugin . TelriNia")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("TelriNia")]
[assembly: AssemblyProduct("TelriNia.Xrm.PowerPack.PowerMailChimp.Plugin.Registration")]
[assembly: AssemblyCopyright("Copyright © TelriNia 2012-2015")]
[assembly: AssemblyTrademark("TelriNia")]
[assembly: AssemblyCulture("")]
[assembly:AssemblyInfo("cli/HOHYzxRaWqW6UIA/iirSmTasfNfdbbcÜ8DL0zguVq8M=")]
// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
namespace TelriNia.Xrm.Support
{
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(String str) { }
    }
}
