using System;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Windows;
using Newtonsoft.Json;
using System.Windows.Controls;
using System.Net.Browser;

namespace TelriNia.PowerMailChimp.SL
{
    /// <summary>
    /// PowerMailChimp API
    /// </summary>
    public partial class PowerMailChimp
    {

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListCampaignSendTest
        /// </summary>
        public event dlgListCampaignSendTest evtListCampaignSendTest;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListCampaignSendNow
        /// </summary>
        public event dlgListCampaignSendNow evtListCampaignSendNow;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListCampaignSchedule
        /// </summary>
        public event dlgListCampaignSchedule evtListCampaignSchedule;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListCampaignUnSchedule
        /// </summary>
        public event dlgListCampaignUnSchedule evtListCampaignUnSchedule;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignStats
        /// </summary>
        public event dlgCampaignStats evtCampaignStats;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignOpenedAIM
        /// </summary>
        public event dlgCampaignOpenedAIM evtCampaignOpenedAIM;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignNotOpenedAIM
        /// </summary>
        public event dlgCampaignNotOpenedAIM evtCampaignNotOpenedAIM;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignClickDetailAIM
        /// </summary>
        public event dlgCampaignClickDetailAIM evtCampaignClickDetailAIM;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignUnsubscribes
        /// </summary>
        public event dlgCampaignUnsubscribes evtCampaignUnsubscribes;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignBounceMessages
        /// </summary>
        public event dlgCampaignBounceMessages evtCampaignBounceMessages;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignInfo
        /// </summary>
        public event dlgCampaignInfo evtCampaignInfo;

        /// <summary>
        /// External Connection for a Completion Function made to FP:CampaignMembers
        /// </summary>
        public event dlgCampaignMembers evtCampaignMembers;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListMemberInfo
        /// </summary>
        public event dlgListMemberInfo evtListMemberInfo;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListMergeVarDel
        /// </summary>
        public event dlgListMergeVarDel evtListMergeVarDel;

        /// <summary>
        /// External Connection for a Completion Function made to FP:ListMergeVarUpdate
        /// </summary>
        public event dlgListMergeVarUpdate evtListMergeVarUpdate;

        /// <summary>
        /// Generic HTTP API CALL
        /// </summary>
        /// <param name="urlArguments"></param>
        /// <param name="dictParameters"></param>
        /// <returns></returns>
        private string doPostJSON(string urlArguments, Dictionary<string, string> dictParameters)
        {
            string endpoint = string.Empty;

            // The data centre comes from the key suffix after the dash, so "abc123-us2" gives
            // "us2". The dash must sit at index 2 or later, and a key with no dash (IndexOf of -1)
            // falls through to the default.
            if (ApiKey.IndexOf("-") > 1)
                endpoint = ApiKey.Substring(ApiKey.IndexOf("-") + 1).Trim();

            // A key ending in a dash, or with only spaces after it, also yields a blank endpoint
            // and falls back to "us1".
            if (string.IsNullOrWhiteSpace(endpoint))
                endpoint = "us1";

            // The "submit" call names its key parameter "apikey" and every other call names it
            // "key". The asynchronous path hands this string to its stream callback as the POST
            // body when the request starts.
            URLArguments = (urlArguments.Equals("submit") ? "?apikey=" + ApiKey.Trim() : "?key=" + ApiKey.Trim());

            foreach (KeyValuePair<string, string> oParam in dictParameters)
            {
                // A null value is sent as an empty parameter. Only values are percent-escaped, and
                // keys go in exactly as given.
                string strParamValue = oParam.Value == null ? string.Empty : Uri.EscapeDataString(oParam.Value);
                URLArguments = URLArguments + "&" + oParam.Key + "=" + strParamValue;
            }
            // A fresh random number makes the query string differ on every call, even for
            // identical parameters.
            Random rnd = new Random();
            int rndseed = rnd.Next();
            URLArguments = URLArguments + "&" + "rndseed=" + rndseed.ToString();

            try
            {
                string url = "";

                // Non-submit calls go to the export path with no arguments in the URL. Their
                // arguments travel only in the POST body written by
                // chkGetRequestStreamPostResults.
                if (!urlArguments.Equals("submit"))
                {
                    url = UriScheme + "://" + endpoint + ".api.mailchimp.com/export/1.0/" + urlArguments;
                }
                else
                {
                    // The "submit" path carries the method name and all arguments in the query
                    // string, so the request body stays empty.
                    url = UriScheme + "://" + endpoint + ".api.mailchimp.com/1.3/?method=" + urlArguments + URLArguments;
                }

                HttpWebRequest oRequest = (HttpWebRequest)WebRequestCreator.ClientHttp.Create(new Uri(url));
                oRequest.Method = "POST";
                oRequest.ContentType = "application/x-www-form-urlencoded";

                // "submit" sends no body. Every other call writes its body first. Either way the
                // call returns at once, and its reply arrives later through chkAPICallCompleted.
                // The body and the method name are taken now, so a later call on this instance
                // cannot change what this request posts or where its reply goes.
                string body = URLArguments, method = MethodName;
                if (urlArguments.Equals("submit") == true)
                    return ExecuteWebRequest(oRequest);
                else
                    oRequest.BeginGetRequestStream(r => chkGetRequestStreamPostResults(r, body, method), oRequest);

                // For the asynchronous path an empty string means the call started, not that it
                // produced an empty reply.
                return "";
            }
            catch (Exception RscException)
            {
                // Failures are shown to the user and, as a failed request, reach the call's event.
                MessageBox.Show("doPostJSON:Exception\r\n" + RscException.Message);
                chkAPICallCompleted("chkGetPostStreamResult:Exception\r\n" + RscException.Message + "..." + "\r\n", MethodName);
                return "";
            }
        }

        /// <summary>
        /// HTTP API CALL with the method name in the request path
        /// </summary>
        /// <param name="urlMethod"></param>
        /// <param name="dictParameters"></param>
        /// <returns></returns>
        private string doPostJSONMethod(string urlMethod, Dictionary<string, string> dictParameters)
        {
            string endpoint = string.Empty;

            if (ApiKey.IndexOf("-") > 1)
                endpoint = ApiKey.Substring(ApiKey.IndexOf("-") + 1).Trim();

            if (string.IsNullOrWhiteSpace(endpoint))
                endpoint = "us1";

            // This variant always uses "apikey", puts the method in the path and adds no random
            // parameter. Each call therefore builds the same URL for the same inputs.
            URLArguments = "?apikey=" + ApiKey.Trim();

            foreach (KeyValuePair<string, string> oParam in dictParameters)
            {
                string strParamValue = oParam.Value == null ? string.Empty : Uri.EscapeDataString(oParam.Value);
                URLArguments = URLArguments + "&" + oParam.Key + "=" + strParamValue;
            }

            try
            {
                // The method name is trimmed but not escaped, and the query string is appended
                // straight after it.
                string url = UriScheme + "://" + endpoint + ".api.mailchimp.com/1.3/" + urlMethod.Trim() + URLArguments;

                HttpWebRequest oRequest = (HttpWebRequest)WebRequestCreator.ClientHttp.Create(new Uri(url));
                oRequest.Method = "POST";
                oRequest.ContentType = "application/x-www-form-urlencoded";

                // The request has no body; its reply arrives later through chkAPICallCompleted.
                return ExecuteWebRequest(oRequest);
            }
            catch (Exception RscException)
            {
                MessageBox.Show("doPostJSON:Exception\r\n" + RscException.Message);
                chkAPICallCompleted("chkGetPostStreamResult:Exception\r\n" + RscException.Message + "..." + "\r\n", MethodName);
                return "";
            }
        }

        /// <summary>
        /// Stream async callback...write stream
        /// </summary>
        /// <param name="oGetRequestResult"></param>
        /// <param name="body">the POST body, taken when the request started</param>
        /// <param name="method">the method name of the call, taken when the request started</param>
        private void chkGetRequestStreamPostResults(IAsyncResult oGetRequestResult, string body, string method)
        {
            try
            {
                // get the request that was provided as the AsyncState
                HttpWebRequest httpRequest = (HttpWebRequest)oGetRequestResult.AsyncState;
                // create the POST result
                Stream streamPost = httpRequest.EndGetRequestStream(oGetRequestResult);

                byte[] arrParameters = Encoding.UTF8.GetBytes(body);

                // write the parameters to the BODY of the POST Request
                streamPost.Write(arrParameters, 0, arrParameters.Length);
                // The request stream must be closed before asking for the response, or the body is not
                // completed and sent.
                streamPost.Close();
                httpRequest.BeginGetResponse(r => chkGetPostStreamResult(r, method), httpRequest);
            }
            catch (Exception RscException)
            {
                // A request that cannot be sent (no network, host unreachable) reaches the call's
                // event as a failed request, as a failed reply does in chkGetPostStreamResult.
                chkAPICallCompleted("chkGetPostStreamResult:Exception\r\n" + RscException.Message + "..." + "\r\n", method);
            }
        }

        /// <summary>
        /// Stream async callback...read response stream
        /// </summary>
        /// <param name="oGetResponseResult"></param>
        /// <param name="method">the method name of the call, taken when the request started</param>
        private void chkGetPostStreamResult(IAsyncResult oGetResponseResult, string method)
        {
            // Result Variable
            string strResult = string.Empty;
            HttpWebResponse httpResponse = null;
            StreamReader readResponseStream = null;

            // Every exception is turned into a result string, so chkAPICallCompleted is reached
            // exactly once per asynchronous request, whether it succeeds or fails.
            try
            {
                // Retrieve the request that was used
                HttpWebRequest httpRequest = (HttpWebRequest)oGetResponseResult.AsyncState;
                // Retrieve the response 
                httpResponse = (HttpWebResponse)httpRequest.EndGetResponse(oGetResponseResult);
                // Get the stream associated with the response.
                Stream receiveStream = httpResponse.GetResponseStream();
                // Pipes the stream to a higher level stream reader with the required encoding format. 
                readResponseStream = new StreamReader(receiveStream);
                // Read Results into a string...
                strResult = readResponseStream.ReadToEnd();
            }
            catch (Exception RscException)
            {
                string strExceptionMessage = "";

                if (!string.IsNullOrWhiteSpace(RscException.Message))
                    strExceptionMessage += RscException.Message;

                // The inner message is added after a newline only when an outer message exists.
                // Otherwise it stands alone, with no leading blank line.
                if (RscException.InnerException != null && !string.IsNullOrWhiteSpace(RscException.InnerException.Message))
                    strExceptionMessage += string.IsNullOrWhiteSpace(strExceptionMessage) ? RscException.InnerException.Message : Environment.NewLine + RscException.InnerException.Message;

                // The fixed prefix lets a completion handler tell a transport failure from a
                // server reply.
                strResult = "chkGetPostStreamResult:Exception\r\n" + strExceptionMessage + "..." + "\r\n";
            }
            finally
            {
                // Release workers, also when the read fails partway; closing the reader closes
                // the response stream.
                if (readResponseStream != null)
                    readResponseStream.Close();
                if (httpResponse != null)
                    httpResponse.Close();
            }
            // Send to Parent
            chkAPICallCompleted(strResult, method);
        }

    }
}
