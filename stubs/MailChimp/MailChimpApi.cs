// Stand-in, not the real service: the MailChimp API at {dc}.api.mailchimp.com, written from the calls
// that the project's client (TelriNia.PowerMailChimp, PowerMailChimp) sends: the method paths under /2.0/, the
// argument names and the reply shapes it parses. The state (API keys with their account, lists,
// members, merge vars, interest groupings, static segments, campaigns, templates, folders) is loaded
// from a JSON seed file and kept in memory; calls change it and later calls see the change. An
// unknown API key, list or method gets the {"error":…,"code":…} reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace TelriNia.Stubs
{
    /// <summary>An error reply of the API.</summary>
    public sealed class ApiError : Exception
    {
        public readonly int Code;
        public ApiError(int code, string message) : base(message) { Code = code; }
    }

    /// <summary>One API call: the account of its key and its arguments.</summary>
    public sealed class ApiCall
    {
        public JsonObject Account;
        public Dictionary<string, string> Args;

        public string Arg(string name)
        {
            string value;
            if (!Args.TryGetValue(name, out value) || value.Length == 0)
                throw new ApiError(-100, "ValidationError: " + name + " must be given");
            return value;
        }

        public string Arg(string name, string otherwise)
        {
            string value;
            return Args.TryGetValue(name, out value) && value.Length > 0 ? value : otherwise;
        }

        /// <summary>A flag as the service reads it: only "false" and "0" are false, any other text ("False" too) is true.</summary>
        public bool Flag(string name, bool otherwise)
        {
            string value = Arg(name, "");
            return value.Length == 0 ? otherwise : value != "false" && value != "0";
        }

        /// <summary>Values of the keys prefix[0], prefix[1], … (and their sub-keys), by index.</summary>
        public SortedDictionary<int, Dictionary<string, string>> Indexed(string prefix)
        {
            var items = new SortedDictionary<int, Dictionary<string, string>>();
            foreach (var kv in Args)
            {
                if (!kv.Key.StartsWith(prefix + "[", StringComparison.Ordinal))
                    continue;
                int close = kv.Key.IndexOf(']', prefix.Length);
                int index;
                if (close < 0 || !int.TryParse(kv.Key.Substring(prefix.Length + 1, close - prefix.Length - 1), out index))
                    continue;
                if (!items.ContainsKey(index))
                    items[index] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                items[index][kv.Key.Substring(close + 1)] = kv.Value;
            }
            return items;
        }

        public JsonArray Array(string name)
        {
            if (Account[name] == null)
                Account[name] = new JsonArray();
            return Account[name].AsArray();
        }

        public JsonObject List(string argName)
        {
            string id = Arg(argName, "");
            var list = Array("lists").FirstOrDefault(l => (string)l["id"] == id);
            if (list == null)
                throw new ApiError(200, "Invalid MailChimp List ID: " + id);
            return list.AsObject();
        }
    }

    public sealed partial class MailChimpApi
    {
        /// <summary>Replies keep "+", "&" and quotes as they are, as the service writes them.</summary>
        internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        readonly object sync = new object();
        readonly Dictionary<string, Func<ApiCall, object>> methods = new Dictionary<string, Func<ApiCall, object>>();
        JsonObject state;

        public MailChimpApi(string seedFile)
        {
            Load(seedFile);
            AddListMethods();
            AddCampaignMethods();
            AddTemplateMethods();
        }

        /// <summary>(Re)loads the whole state from a seed file.</summary>
        public void Load(string seedFile)
        {
            lock (sync)
                state = JsonNode.Parse(File.ReadAllText(seedFile)).AsObject();
        }

        /// <summary>The host names of the seed's keys, by the client's rule: the data center is the
        /// text after the key's first "-" when that dash is at index 2 or more, else "us2".</summary>
        public IEnumerable<string> Hosts()
        {
            lock (sync)
                return state["accounts"].AsArray().Select(a => (string)a["apikey"])
                    .Select(k => (k.IndexOf('-') > 1 ? k.Substring(k.IndexOf('-') + 1).Trim() : "us2") + ".api.mailchimp.com")
                    .Distinct().ToList();
        }

        public StubReply Handle(StubRequest request)
        {
            if (!request.Path.StartsWith("/2.0/", StringComparison.Ordinal))
                return new StubReply(404, "text/plain", "Not found: " + request.Path);
            string method = request.Path.Substring(5).TrimStart('/');
            var args = new Dictionary<string, string>();
            Parse(request.Query, args);
            Parse(request.BodyText, args);
            string body;
            lock (sync)
            {
                try
                {
                    string key;
                    args.TryGetValue("apikey", out key);
                    var account = state["accounts"].AsArray().FirstOrDefault(a => (string)a["apikey"] == key);
                    if (account == null)
                        throw new ApiError(104, "Invalid MailChimp API Key: " + key);
                    Func<ApiCall, object> handler;
                    if (!methods.TryGetValue(method, out handler))
                        throw new ApiError(-32601, "ServerError_MethodUnknown: " + method);
                    var call = new ApiCall { Account = account.AsObject(), Args = args };
                    SendDue(call);
                    object result = handler(call);
                    body = result as string ?? ((JsonNode)result).ToJsonString(Json);
                }
                catch (ApiError e)
                {
                    body = new JsonObject { ["error"] = e.Message, ["code"] = e.Code }.ToJsonString(Json);
                }
            }
            return new StubReply(200, "application/json", body);
        }

        static void Parse(string text, Dictionary<string, string> args)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                args[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
        }

        static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
