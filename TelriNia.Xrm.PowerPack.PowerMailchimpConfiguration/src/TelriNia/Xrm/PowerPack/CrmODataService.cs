using System;
using System.IO;
using System.Json;
using System.Net;
using System.Windows.Browser;
using TelriNia.Xrm.OrganizationService;

namespace TelriNia.Xrm.PowerPack
{
    /// <summary>
    /// CRM 2011's OData endpoint (XRMServices/2011/OrganizationData.svc) on the server the page is shown
    /// in. Reads go through the browser's HTTP stack, in the user's CRM session; the synchronous calls go
    /// through the host page's script (UpdateSync, RetrieveMultipleSync), as Silverlight itself cannot wait
    /// for a request on the UI thread.
    /// </summary>
    public static class CrmODataService
    {
        /// <summary>The rows a query found (every page of them), or the error that stopped it.</summary>
        public delegate void RestQueryCallback(JsonArray results, Exception error);

        public static string ODataUrl()
        {
            return ServiceUtility.GetServerBaseUrl().ToString().TrimEnd('/') + "/XRMServices/2011/OrganizationData.svc/";
        }

        /// <summary>An asynchronous GET of relativeUrl (an entity set and its query options).</summary>
        public static void RetrieveMultiple(string relativeUrl, RestQueryCallback callback)
        {
            RetrievePage(new Uri(ODataUrl() + relativeUrl), new JsonArray(), callback);
        }

        private static void RetrievePage(Uri url, JsonArray results, RestQueryCallback callback)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Accept = "application/json";
            request.BeginGetResponse(delegate(IAsyncResult result)
            {
                string next = null;
                try
                {
                    WebResponse response = request.EndGetResponse(result);
                    using (Stream stream = response.GetResponseStream())
                    {
                        next = AddPage(JsonValue.Load(stream), results);
                    }
                }
                catch (Exception ex)
                {
                    callback(null, ex);
                    return;
                }

                if (next != null)
                {
                    RetrievePage(new Uri(next), results, callback);
                }
                else
                {
                    callback(results, null);
                }
            }, null);
        }

        // CRM answers {"d":{"results":[...],"__next":"<url of the next page>"}}, 50 rows a page.
        private static string AddPage(JsonValue answer, JsonArray results)
        {
            JsonValue page = answer["d"];
            foreach (JsonValue row in page["results"])
            {
                results.Add(row);
            }
            return page.ContainsKey("__next") ? (string)page["__next"] : null;
        }

        /// <summary>
        /// A GET of relativeUrl that waits for its answer (every page of it), through the host page's
        /// RetrieveMultipleSync. A request that fails throws, with its HTTP status and answer.
        /// </summary>
        public static JsonArray RetrieveMultipleSync(string relativeUrl)
        {
            JsonArray results = new JsonArray();
            string next = ODataUrl() + relativeUrl;
            while (next != null)
            {
                ScriptObject request = (ScriptObject)HtmlPage.Window.Invoke("RetrieveMultipleSync", next);
                string responseText = (string)request.GetProperty("responseText");
                if (!(bool)request.GetProperty("RetrieveSucceeded"))
                {
                    throw new WebException((string)request.GetProperty("message") + "\r\n" + responseText);
                }
                next = AddPage(JsonValue.Parse(responseText), results);
            }
            return results;
        }

        /// <summary>
        /// Changes the given attributes (json) of one record and waits for the answer, through the host
        /// page's UpdateSync. Its request object tells responseText, message (the HTTP status) and
        /// UpdateSucceeded.
        /// </summary>
        public static ScriptObject UpdateSync(string id, string entityLogicalName, string json)
        {
            return (ScriptObject)HtmlPage.Window.Invoke("UpdateSync", ODataUrl() + entityLogicalName + "Set(guid'" + id + "')", json);
        }
    }
}
