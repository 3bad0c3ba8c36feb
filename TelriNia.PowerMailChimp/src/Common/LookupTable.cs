/*
 * Declares a static string-to-int map, which stays null until assigned, and an interface that
 * pairs a label with an untyped value.
 */
using Microsoft.Xrm.Sdk;
using System.Collections.Generic;
using System.ServiceModel;

namespace Common
{
    internal class LookupTable
    {
        internal static Dictionary<string, int> Codes;
    }

    interface ILabeled
    {
        string Label { get; set; }
        object Value { get; set; }
    }
}
