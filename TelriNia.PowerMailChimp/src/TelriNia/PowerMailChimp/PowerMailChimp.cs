/*
 * Builds calls to MailChimp's 2.0 API from an API key and turns the text of the reply into member
 * records. Each request takes the data center from the key, puts the arguments into a URL or a
 * form body, posts it, and reads the whole reply as a string. The List overloads all go through
 * the three-argument List. It reads the reply line by line as JSON arrays: the first line is a
 * header that maps field names to column positions, and each later line is one member. Every
 * request overwrites the shared URLArguments state, so a value built for one call does not carry
 * over to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json.Linq;
using Common;

namespace TelriNia.PowerMailChimp
{
	public partial class PowerMailChimp 
	{
		private string apiKeyValue;
		private string uriSchemeValue;
		/// <summary>
		/// Holds the query or form string of the most recent request; both senders rebuild it from
		/// scratch on each call.
		/// </summary>
		private string urlArgumentsValue;

		#region Constructors

		public PowerMailChimp( string APIKey)
		{
			ApiKey = APIKey;
			UriScheme = "https";
		}

		/// <summary>
		/// A null or blank scheme falls back to "https", the same default as the one-argument
		/// constructor.
		/// </summary>
		public PowerMailChimp(string APIKey, string UriScheme)
		{
			ApiKey = APIKey;
			if (string.IsNullOrWhiteSpace(UriScheme))
				this.UriScheme = "https";
			else
				this.UriScheme = UriScheme;
		}


		#endregion

		private string ApiKey
		{
			get { return apiKeyValue; }
			set { apiKeyValue = value; }
		}

		private string UriScheme
		{
			get { return uriSchemeValue; }
			set { uriSchemeValue = value; }
		}

		private string URLArguments
		{
			get { return urlArgumentsValue; }
			set { urlArgumentsValue = value; }
		}

		#region Private Methods
		/// <summary>
		/// Sends a POST with no body. The API key and every argument go only in the query string,
		/// each value escaped, and a null value becomes an empty value.
		/// </summary>
		private string SendGetRequest(string URLMethod, Dictionary<string, string> InputMethodArguments)
		{
			string DataCenter = string.Empty;
			// The data center is the text after the first dash, which must be at index 2 or later,
			// e.g. "abc123-us5" gives "us5". A key with no dash there, or with nothing after it,
			// uses "us2".
			if (ApiKey.IndexOf("-") > 1)
				DataCenter = ApiKey.Substring(ApiKey.IndexOf("-") + 1).Trim();

			if (string.IsNullOrWhiteSpace(DataCenter))
				DataCenter = "us2";


			URLArguments = "?apikey=" + ApiKey.Trim();
			foreach (KeyValuePair<string, string> kvp in InputMethodArguments)
			{
				string Value = (kvp.Value == null ? string.Empty : Uri.EscapeDataString(kvp.Value));
				this.URLArguments = this.URLArguments + "&" + kvp.Key + "=" + Value;
			}
			string RequestUri = this.UriScheme + "://" + DataCenter + ".api.mailchimp.com/2.0/" + URLMethod.Trim() + this.URLArguments;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(RequestUri));
			request.KeepAlive = false;
			// 60 * 60 * 1000 ms is 3,600,000 ms, one hour.
			request.Timeout = 60 * 60 * 1000;
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			return ReadResponse(request);
		}

		/// <summary>
		/// For "lists/subscribe" the arguments form a query string that starts with "?" and no body
		/// is sent. For every other method they start with "&amp;" and are posted as the form body
		/// to a URL with no query.
		/// </summary>
		private string SendMethodRequest(string URLMethod, Dictionary<string, string> InputMethodArguments)
		{
			string DataCenter = string.Empty;
			if (ApiKey.IndexOf("-") > 1)
				DataCenter = ApiKey.Substring(ApiKey.IndexOf("-") + 1).Trim();

			if (string.IsNullOrWhiteSpace(DataCenter))
				DataCenter = "us2";

			if (URLMethod.Equals("lists/subscribe"))
				URLArguments = "?apikey=" + ApiKey.Trim();
			else
				URLArguments = "&apikey=" + ApiKey.Trim();

			foreach (KeyValuePair<string, string> kvp in InputMethodArguments)
			{
				string Value = (kvp.Value == null ? string.Empty : Uri.EscapeDataString(kvp.Value));
				this.URLArguments = this.URLArguments + "&" + kvp.Key + "=" + Value;
			}
			// The "timestamp" argument is a pseudo-random non-negative int from a new Random, not
			// a clock value.
			Random rnd = new Random();

			URLArguments = URLArguments + "&timestamp=" + rnd.Next().ToString();		


			// ASCII is enough here because each value was already passed through
			// Uri.EscapeDataString; keys are not escaped.
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] PostData = encoding.GetBytes(URLArguments);

			string RequestUri;
			if (URLMethod.Equals("lists/subscribe"))
				RequestUri = this.UriScheme + "://" + DataCenter + ".api.mailchimp.com/2.0/" + URLMethod.Trim() + this.URLArguments;
			else
				RequestUri = this.UriScheme + "://" + DataCenter + ".api.mailchimp.com/2.0/" + URLMethod.Trim();

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(RequestUri));
			request.KeepAlive = false;
			request.Timeout = 60 * 60 * 1000;
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			// ContentLength has to be set before the request stream is opened, and the stream has
			// to be closed before ReadResponse asks for the response.
			if (!URLMethod.Equals("lists/subscribe"))
			{
				request.ContentLength = PostData.Length;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(PostData, 0, PostData.Length);
				requestStream.Close();
			}
			return ReadResponse(request);
		}

		/// <summary>
		/// Returns the whole response body as text. On any exception it returns the exception's
		/// message in place of the body, so callers get a string either way.
		/// </summary>
		private string ReadResponse(HttpWebRequest Request)
		{
			StreamReader reader = null;
			string result = string.Empty;
			try
			{
				reader = new StreamReader(Request.GetResponse().GetResponseStream());
				result = reader.ReadToEnd();
			}
			catch (Exception excep)
			{
				return excep.Message;
			}
			finally
			{
				if (reader != null)
				{
					Request.GetResponse().GetResponseStream().Close();
					reader.Close();
				}
				reader = null;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Parameters is a copy of the caller's Segment dictionary, so "id" is not added to it. If
		/// Segment already holds an "id" key, Add throws ArgumentException.
		/// </summary>
		public List<MCUserInformation> List(string ListID, Dictionary<string, string> Segment, List<string> MergeTagsFields)
		{
			Dictionary<string, string> Parameters = new Dictionary<string, string>(Segment);
			Parameters.Add("id", ListID.Trim());

			string Response = this.SendMethodRequest("lists/subscribe", Parameters);
			string ResponseLine = string.Empty;

			List<MCUserInformation> UserInformation = new List<MCUserInformation>();

			StringReader Reader = new StringReader(Response);
			int ColumnIndex = 0;
			int IterateFoundTags = 0;

			// Maps each wanted field name to its column in the header row; -1 means not found yet.
			// The six built-in names come first, then the caller's extra fields.
			Dictionary<MergeTagFieldHolder, int> MergeTagFieldLocations = new Dictionary<MergeTagFieldHolder, int>();
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("CompanyField"), -1);
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("EmailField"), -1);
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("FNameField"), -1);
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("LNameField"), -1);
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("GroupingsField"), -1);
			MergeTagFieldLocations.Add(new MergeTagFieldHolder("WebIDField"), -1);

			foreach (string field in MergeTagsFields)
				MergeTagFieldLocations.Add(new MergeTagFieldHolder(field), -1);


			// An empty reply skips the header and goes straight to the row loop, whose first
			// ReadLine gives null, so the catch returns an empty list.
			if (Reader.Peek() != -1)
			{
				ResponseLine = Reader.ReadLine();
				JArray ResponseHeader = new JArray();
				try
				{
					ResponseHeader = JArray.Parse(ResponseLine);
				}
				catch
				{
					// A first line that is not a JSON array is read as an object; an "error" token
					// is thrown as an Exception. Without one, the header stays empty and every
					// location stays -1.
					JObject error = JObject.Parse(ResponseLine);
					if (error.SelectToken("error") != null)
						throw new Exception(error.SelectToken("error").ToString());
				}

				
				foreach (JToken r in ResponseHeader)
				{
					// Stops scanning header columns once every wanted name has a column.
					if (IterateFoundTags.Equals(MergeTagFieldLocations.Count))
						break;

					// Finds the names not yet placed that equal this column's text; the inner loop
					// gives the column to only the first of them. E.g. for a header
					// ["EmailField","FNameField"], EmailField gets 0 and FNameField gets 1.
					var matches =
						(from KV in MergeTagFieldLocations
						where KV.Value == -1
							&& KV.Key.MergeTagField.Equals(r.ToString())
						select KV).ToDictionary(Item => Item.Key, Item => Item.Value);

					foreach (var KV in matches)
					{
						MergeTagFieldLocations[KV.Key] = ColumnIndex;
						IterateFoundTags++;
						break;
					}

					// ColumnIndex follows the header position whether or not the column matched.
					ColumnIndex++;
				}
			}
			try
			{
				// Each later line is one member row whose values are read by the column positions
				// found above.
				do
				{
					ResponseLine = Reader.ReadLine();
					JArray ResponseContent = JArray.Parse(ResponseLine);

					Dictionary<MergeTagField, string> MTF = new Dictionary<MergeTagField, string>();

					string MC_WebID = string.Empty;
					string MC_EmailAddress = string.Empty;
					string MC_FirstName = string.Empty;
					string MC_LastName = string.Empty;
					string MC_Groupings = string.Empty;
					string MC_CompanyName = string.Empty;

					// Each built-in name fills its own variable. Any other name goes into MTF, and
					// a name with no column gets an empty string there. A built-in name still at
					// -1 indexes the row at -1, which throws.
					foreach (var KV in MergeTagFieldLocations)
					{
						if (KV.Key.MergeTagField.Equals("WebIDField") && string.IsNullOrWhiteSpace(MC_WebID))
							MC_WebID = ResponseContent[KV.Value].ToString();
						else if (KV.Key.MergeTagField.Equals("EmailField") && string.IsNullOrWhiteSpace(MC_EmailAddress))
							MC_EmailAddress = ResponseContent[KV.Value].ToString();
						else if (KV.Key.MergeTagField.Equals("FNameField") && string.IsNullOrWhiteSpace(MC_FirstName))
							MC_FirstName = ResponseContent[KV.Value].ToString();
						else if (KV.Key.MergeTagField.Equals("LNameField") && string.IsNullOrWhiteSpace(MC_LastName))
							MC_LastName = ResponseContent[KV.Value].ToString();
						else if (KV.Key.MergeTagField.Equals("GroupingsField") && string.IsNullOrWhiteSpace(MC_Groupings))
							MC_Groupings = ResponseContent[KV.Value].ToString();
						else if (KV.Key.MergeTagField.Equals("CompanyField") && string.IsNullOrWhiteSpace(MC_CompanyName))
							MC_CompanyName = ResponseContent[KV.Value].ToString();
						else
							MTF.Add(new MergeTagField(KV.Key.MergeTagField), (KV.Value != -1 ? ResponseContent[KV.Value].ToString() : string.Empty));
					}

					UserInformation.Add( new MCUserInformation(
						MC_FirstName, MC_LastName, MC_EmailAddress, MC_CompanyName,
						MC_WebID, MC_Groupings, MTF));
				} while (Reader.Peek() != -1);
				return UserInformation;
			}
			catch
			{
				// Any exception while the rows are read, including a null line or a bad index,
				// drops the rows already read and returns an empty list.
				return new List<MCUserInformation>();
			}
		}

		/// <summary>
		/// Goes through the two-argument overload with an empty segment and no extra fields.
		/// </summary>
		public List<MCUserInformation> List(string ListID)
		{
			return List(ListID, new Dictionary<string, string>());
		}

		public List<MCUserInformation> List(string ListID, List<string> MergeTagsFields)
		{
			return List(ListID, new Dictionary<string,string>(), MergeTagsFields);
		}

		public List<MCUserInformation> List(string ListID, Dictionary<string, string> Segment)
		{
			return List(ListID, Segment, new List<string>());
		}


		public MCList Lists(Dictionary<string, string> Filters, int? Start, int? Limit)
		{
			// Start is the page number from 0; it is 0 when it is missing or not positive. Limit is
			// 100 when it is missing or outside 1..100, e.g. 250 gives 100.
			Filters.Add("start", (!Start.HasValue ? "0" : (Start.Value <= 0 ? "0" : Start.Value.ToString())));
			// Both Adds write into the caller's own Filters dictionary. A Filters that already has
			// "start" or "limit", for example one reused from an earlier call, makes Add throw
			// ArgumentException.
			Filters.Add("limit", (!Limit.HasValue ? "100" : (0 < Limit.Value && Limit.Value <= 100 ? Limit.Value.ToString() : "100")));
		
			return Lists(Filters);
		}
	}
}
