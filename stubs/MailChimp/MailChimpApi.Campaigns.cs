// Stand-in, not the real service: the campaign, sending and report methods of the MailChimp API
// stand-in (see MailChimpApi.cs), under the method names and argument keys that PowerMailChimp
// sends. A campaign moves from save to schedule (and back) to sent; sending records the list
// members it went to (the subscribed members in the campaign's segment), and the reports are
// computed from those recipients and the campaign's recorded activity (opens, clicks, bounces,
// unsubscribes, abuse reports), which the seed gives for campaigns sent before the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace TelriNia.Stubs
{
    public sealed partial class MailChimpApi
    {
        /// <summary>The campaign settings that campaignUpdate may change besides content and segment_opts.</summary>
        static readonly string[] CampaignOptions = { "list_id", "title", "subject", "from_email", "from_name", "to_name", "folder_id", "template_id",
            "tracking", "analytics", "authenticate", "auto_footer", "inline_css", "generate_text", "auto_tweet", "timewarp", "ecomm360", "fb_comments", "type_opts" };

        void AddCampaignMethods()
        {
            methods["campaigns/list"] = CampaignsList;
            methods["campaigns"] = CampaignsList;
            methods["campaigns/create"] = CampaignCreate;
            methods["campaignUpdate"] = CampaignUpdate;
            methods["campaignDelete"] = c =>
            {
                c.Array("campaigns").Remove(Campaign(c));
                return JsonValue.Create(true);
            };
            // campaignSendTest in this stub mails nothing. It only appends each address, with the
            // time, to the campaign's tests array, whereas MailChimp sends a test copy of the
            // campaign to each given address.
            methods["campaignSendTest"] = c =>
            {
                var campaign = Editable(c);
                var emails = c.Indexed("test_emails").Values.Select(e => e.GetValueOrDefault("", "")).ToList();
                if (emails.Count == 0)
                    throw new ApiError(-100, "ValidationError: test_emails must be given");
                string bad = emails.FirstOrDefault(e => !e.Contains('@'));
                if (bad != null)
                    throw new ApiError(502, "Invalid Email Address: " + bad);
                var tests = (campaign["tests"] ??= new JsonArray()).AsArray();
                foreach (string email in emails)
                    tests.Add(new JsonObject { ["email"] = email, ["time"] = Now() });
                return JsonValue.Create(true);
            };
            methods["campaignSchedule"] = c =>
            {
                var campaign = Editable(c);
                string time = c.Arg("schedule_time");
                DateTime at;
                // This stub reads only schedule_time. It ignores schedule_time_b, which MailChimp
                // takes as the send time of the B half of a schedule split-test campaign.
                if (!DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out at))
                    throw new ApiError(-100, "ValidationError: schedule_time must be given as YYYY-MM-DD HH:II:SS (GMT)");
                if (at <= DateTime.UtcNow)
                    throw new ApiError(-100, "ValidationError: schedule_time must be in the future");
                Recipients(c, campaign);
                campaign["status"] = "schedule";
                campaign["send_time"] = time;
                return JsonValue.Create(true);
            };
            methods["campaignUnschedule"] = c =>
            {
                var campaign = Campaign(c);
                if ((string)campaign["status"] != "schedule")
                    throw new ApiError(311, "Campaign " + campaign["id"] + " is not scheduled");
                campaign["status"] = "save";
                campaign["send_time"] = "";
                return JsonValue.Create(true);
            };
            methods["campaignSendNow"] = c =>
            {
                Send(c, Editable(c), Now());
                return JsonValue.Create(true);
            };
            methods["campaignStats"] = Stats;
            methods["campaignUnsubscribes"] = c => Page(c, 1000, Events(Sent(c), "unsubscribes"), "unsubscribes");
            methods["campaignBounceMessages"] = c => Page(c, 25, Events(Sent(c), "bounces").Where(b => string.CompareOrdinal((string)b["timestamp"], c.Arg("since", "")) >= 0));
            methods["campaignAbuseReports"] = c => Page(c, 500, Events(Sent(c), "abuse_reports").Where(a => string.CompareOrdinal((string)a["date"], c.Arg("since", "")) >= 0));
            methods["campaignClickStats"] = c =>
            {
                var stats = new JsonObject();
                foreach (var url in Actions(Sent(c), "click").GroupBy(a => (string)a["url"]))
                    stats[url.Key] = new JsonObject { ["clicks"] = url.Count(), ["unique"] = url.Select(a => (string)a["email"]).Distinct().Count() };
                return Map(stats);
            };
            methods["campaignMembers"] = c =>
            {
                var campaign = Sent(c);
                string status = c.Arg("status", null);
                return Page(c, 5000, Recipients(campaign).Select(e => new JsonObject
                {
                    ["email"] = e, ["status"] = SendStatus(campaign, e),
                    ["open_count"] = Actions(campaign, "open").Count(a => (string)a["email"] == e),
                    ["click_count"] = Actions(campaign, "click").Count(a => (string)a["email"] == e),
                }).Where(m => status == null || (string)m["status"] == status));
            };
            methods["campaignOpenedAIM"] = c => Page(c, 10000, Actions(Sent(c), "open").GroupBy(a => (string)a["email"])
                .Select(g => new JsonObject { ["email"] = g.Key, ["opens"] = g.Count() }));
            methods["campaignNotOpenedAIM"] = c =>
            {
                var campaign = Sent(c);
                return Page(c, 10000, Recipients(campaign).Where(e => !Actions(campaign, "open").Any(a => (string)a["email"] == e)).Select(e => JsonValue.Create(e)));
            };
            methods["campaignClickDetailAIM"] = c =>
            {
                string url = c.Arg("url");
                return Page(c, 10000, Actions(Sent(c), "click").Where(a => url == "ALL" || (string)a["url"] == url).GroupBy(a => (string)a["email"])
                    .Select(g => new JsonObject { ["email"] = g.Key, ["clicks"] = g.Count() }));
            };
            methods["campaignEmailStatsAIMAll"] = c =>
            {
                // Every recipient of the page with its opens and clicks under "data"; "errors" lists addresses that could not be read (none here).
                var campaign = Sent(c);
                var page = (JsonObject)Page(c, 500, Recipients(campaign).Select(e => JsonValue.Create(e)));
                var actions = new JsonObject();
                foreach (string email in page["data"].AsArray().Select(e => (string)e))
                    actions[email] = new JsonArray(Events(campaign, "activity").Where(a => (string)a["email"] == email)
                        .Select(a => new JsonObject { ["action"] = a["action"].DeepClone(), ["timestamp"] = a["timestamp"].DeepClone(), ["url"] = a["url"].DeepClone(), ["ip"] = a["ip"].DeepClone() }).ToArray());
                return new JsonObject { ["total"] = page["total"].DeepClone(), ["data"] = Map(actions), ["errors"] = new JsonArray() };
            };
        }

        static JsonObject Campaign(ApiCall c)
        {
            string id = c.Arg("cid", "");
            return c.Array("campaigns").FirstOrDefault(x => (string)x["id"] == id)?.AsObject()
                ?? throw new ApiError(300, "Invalid Campaign ID: " + id);
        }

        /// <summary>A campaign that has not been scheduled or sent.</summary>
        static JsonObject Editable(ApiCall c)
        {
            var campaign = Campaign(c);
            if ((string)campaign["status"] != "save" && (string)campaign["status"] != "paused")
                throw new ApiError(311, "Campaign " + campaign["id"] + " is " + campaign["status"] + " and can not be changed");
            return campaign;
        }

        /// <summary>A campaign that has been sent, for its reports.</summary>
        static JsonObject Sent(ApiCall c)
        {
            var campaign = Campaign(c);
            if ((string)campaign["status"] != "sent")
                throw new ApiError(301, "Campaign stats are not available until the campaign has been sent.");
            return campaign;
        }

        static JsonObject ListOf(ApiCall c, JsonObject campaign)
        {
            return c.Array("lists").First(l => (string)l["id"] == (string)campaign["list_id"]).AsObject();
        }

        static List<JsonObject> Events(JsonObject campaign, string name)
        {
            return ((campaign[name] as JsonArray) ?? new JsonArray()).Select(e => e.AsObject()).ToList();
        }

        static List<JsonObject> Actions(JsonObject campaign, string action)
        {
            return Events(campaign, "activity").Where(a => (string)a["action"] == action).ToList();
        }

        /// <summary>The addresses the campaign was sent to.</summary>
        static List<string> Recipients(JsonObject campaign)
        {
            return ((campaign["sent"] as JsonArray) ?? new JsonArray()).Select(e => (string)e).ToList();
        }

        /// <summary>The subscribed members of the campaign's list in its segment; none is an error.</summary>
        static List<JsonObject> Recipients(ApiCall c, JsonObject campaign)
        {
            var list = ListOf(c, campaign);
            var inSegment = Segment(list, campaign["segment_opts"]);
            var members = Members(list).Where(m => (string)m["status"] == "subscribed" && inSegment(m)).ToList();
            if (members.Count == 0)
                throw new ApiError(312, "Campaign " + campaign["id"] + " has no recipients in list " + list["name"]);
            return members;
        }

        /// <summary>
        /// Sending in this stub delivers no mail. It only stores the subscribed segment members'
        /// addresses under sent, marks the campaign sent and sets the list's last_send, whereas
        /// MailChimp emails the campaign to those members.
        /// </summary>
        static void Send(ApiCall c, JsonObject campaign, string time)
        {
            campaign["sent"] = new JsonArray(Recipients(c, campaign).Select(m => JsonValue.Create((string)m["email"])).ToArray());
            campaign["status"] = "sent";
            campaign["send_time"] = time;
            ListOf(c, campaign)["last_send"] = time;
        }

        /// <summary>Sends the account's scheduled campaigns whose time has come; one left with no
        /// recipients goes back to save.</summary>
        static void SendDue(ApiCall c)
        {
            foreach (var campaign in c.Array("campaigns").Select(x => x.AsObject()).Where(x => (string)x["status"] == "schedule" && string.CompareOrdinal((string)x["send_time"], Now()) <= 0).ToList())
            {
                try { Send(c, campaign, (string)campaign["send_time"]); }
                catch (ApiError) { campaign["status"] = "save"; campaign["send_time"] = ""; }
            }
        }

        static string SendStatus(JsonObject campaign, string email)
        {
            return (string)Events(campaign, "bounces").FirstOrDefault(b => (string)b["email"] == email)?["type"] ?? "sent";
        }

        /// <summary>One page (start counts pages from 0) of the items, with their total.</summary>
        static JsonNode Page(ApiCall c, int limit, IEnumerable<JsonNode> items, string key = "data")
        {
            var all = items.Select(i => i.Parent == null ? i : i.DeepClone()).ToList();
            int start = Math.Max(0, int.Parse(c.Arg("start", "0"))), size = Math.Max(1, int.Parse(c.Arg("limit", limit.ToString())));
            return new JsonObject { ["total"] = all.Count, [key] = new JsonArray(all.Skip(start * size).Take(size).ToArray()) };
        }

        /// <summary>A map as the service writes it: an empty one is an empty array.</summary>
        static JsonNode Map(JsonObject map)
        {
            return map.Count == 0 ? new JsonArray() : map;
        }

        static bool On(JsonNode flag)
        {
            return string.Equals(flag?.ToString(), "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The keys prefix[a][b]… as nested objects; an object whose keys are all numbers is an array.</summary>
        static JsonNode Nested(ApiCall c, string prefix)
        {
            var root = new JsonObject();
            foreach (var kv in c.Args.Where(a => a.Key.StartsWith(prefix + "[", StringComparison.Ordinal) && a.Key.EndsWith("]")))
            {
                string[] names = kv.Key.Substring(prefix.Length + 1, kv.Key.Length - prefix.Length - 2).Split("][");
                var node = root;
                foreach (string name in names.Take(names.Length - 1))
                    node = (node[name] ??= new JsonObject()).AsObject();
                node[names[names.Length - 1]] = kv.Value;
            }
            return Arrays(root);
        }

        static JsonNode Arrays(JsonObject node)
        {
            foreach (string key in node.Select(p => p.Key).ToList())
                if (node[key] is JsonObject child && Arrays(child) is JsonArray array)
                    node[key] = array;
            int index;
            if (node.Count == 0 || !node.All(p => int.TryParse(p.Key, out index)))
                return node;
            var items = node.OrderBy(p => int.Parse(p.Key)).Select(p => p.Value).ToList();
            node.Clear();
            return new JsonArray(items.ToArray());
        }

        /// <summary>
        /// Whether a member is in a segment: its conditions are on an interest grouping (field
        /// interests-ID, op interests, one, all or none, value group names or bits separated by
        /// "," or " or ") or on a merge field (field TAG or mergeTAG, or mergeN with N the
        /// field's order; op eq, ne, gt, lt, like, nlike, starts or ends), met all or any. An
        /// unknown field or op is an error.
        /// </summary>
        static Func<JsonObject, bool> Segment(JsonObject list, JsonNode segment)
        {
            var conditions = (segment as JsonObject)?["conditions"] as JsonArray;
            if (conditions == null || conditions.Count == 0)
                return m => true;
            var tests = new List<Func<JsonObject, bool>>();
            foreach (var condition in conditions)
            {
                string field = (string)condition["field"] ?? "", op = (string)condition["op"] ?? "", value = condition["value"]?.ToString() ?? "";
                if (field.StartsWith("interests-", StringComparison.Ordinal))
                {
                    var grouping = Groupings(list).FirstOrDefault(g => "interests-" + g["id"] == field)?.AsObject()
                        ?? throw new ApiError(-100, "Invalid segment field: " + field);
                    var names = (condition["value"] is JsonArray values ? values.Select(v => (string)v) : value.Replace(" or ", ",").Split(',')).Select(v => v.Trim()).ToList();
                    var groups = grouping["groups"].AsArray().Where(g => names.Contains((string)g["name"]) || names.Contains((string)g["bit"])).Select(g => (string)g["name"]).ToList();
                    Func<JsonObject, int> count = m => MemberGroup(m, grouping).Count(n => groups.Contains((string)n));
                    tests.Add(op == "interests" || op == "one" ? m => count(m) > 0 : op == "all" ? m => count(m) == groups.Count : op == "none" ? m => count(m) == 0
                        : throw new ApiError(-100, "Invalid segment operator: " + op));
                    continue;
                }
                string tag = field.StartsWith("merge", StringComparison.OrdinalIgnoreCase) ? field.Substring(5) : field;
                var mergeVar = list["merge_vars"].AsArray().FirstOrDefault(v => string.Equals((string)v["tag"], tag, StringComparison.OrdinalIgnoreCase) || v["order"].ToString() == tag)
                    ?? throw new ApiError(-100, "Invalid segment field: " + field);
                tag = (string)mergeVar["tag"];
                Func<JsonObject, string> of = m => tag == "EMAIL" ? (string)m["email"] : (string)m["merges"][tag] ?? "";
                Func<string, int> compare = x => decimal.TryParse(x, out decimal a) && decimal.TryParse(value, out decimal b) ? a.CompareTo(b) : string.Compare(x, value, StringComparison.OrdinalIgnoreCase);
                Func<string, bool> test = op switch
                {
                    "eq" => x => compare(x) == 0,
                    "ne" => x => compare(x) != 0,
                    "gt" => x => compare(x) > 0,
                    "lt" => x => compare(x) < 0,
                    "like" => x => x.Contains(value, StringComparison.OrdinalIgnoreCase),
                    "nlike" => x => !x.Contains(value, StringComparison.OrdinalIgnoreCase),
                    "starts" => x => x.StartsWith(value, StringComparison.OrdinalIgnoreCase),
                    "ends" => x => x.EndsWith(value, StringComparison.OrdinalIgnoreCase),
                    _ => throw new ApiError(-100, "Invalid segment operator: " + op),
                };
                tests.Add(m => test(of(m)));
            }
            string match = (string)segment["match"];
            if (match != "all" && match != "any")
                throw new ApiError(-100, "ValidationError: segment_opts[match] must be any or all");
            bool all = match == "all";
            return m => all ? tests.All(t => t(m)) : tests.Any(t => t(m));
        }

        static JsonObject View(JsonObject campaign)
        {
            var item = new JsonObject();
            foreach (string field in new[] { "id", "web_id", "list_id", "folder_id", "template_id", "title", "type", "create_time", "send_time", "status",
                "from_name", "from_email", "subject", "to_name", "segment_opts" })
                item[field] = campaign[field]?.DeepClone();
            item["emails_sent"] = Recipients(campaign).Count;
            return item;
        }

        object CampaignsList(ApiCall c)
        {
            Func<string, string> filter = name => c.Arg("filters[" + name + "]", c.Arg(name, null));
            var campaigns = c.Array("campaigns").Select(x => x.AsObject()).Where(x =>
                (filter("campaign_id") == null || (string)x["id"] == filter("campaign_id"))
                && (filter("list_id") == null || (string)x["list_id"] == filter("list_id"))
                && (filter("status") == null || (string)x["status"] == filter("status"))
                && (filter("title") == null || ((string)x["title"]).Contains(filter("title"), StringComparison.OrdinalIgnoreCase))
                && (filter("since_send_time") == null || string.CompareOrdinal((string)x["send_time"], filter("since_send_time")) >= 0)
                && (filter("before_send_time") == null || ((string)x["send_time"] != "" && string.CompareOrdinal((string)x["send_time"], filter("before_send_time")) <= 0)));
            return Page(c, 25, campaigns.Select(View));
        }

        object CampaignCreate(ApiCall c)
        {
            string type = c.Arg("type");
            if (!new[] { "regular", "plaintext", "absplit", "rss", "inspection", "trans", "auto" }.Contains(type))
                throw new ApiError(-100, "ValidationError: invalid campaign type: " + type);
            var list = c.List("options[list_id]");
            foreach (string name in new[] { "subject", "from_email", "from_name" })
                c.Arg("options[" + name + "]");
            string folder = c.Arg("options[folder_id]", null), template = c.Arg("options[template_id]", null);
            if (folder != null && !c.Array("folders").Any(f => f["folder_id"].ToString() == folder && (string)f["type"] != "template"))
                throw new ApiError(-100, "Invalid folder id: " + folder);
            if (template != null && !c.Array("templates").Any(t => t["id"].ToString() == template && (string)t["type"] == "user"))
                throw new ApiError(-100, "Invalid template id: " + template);
            var content = Nested(c, "content").AsObject();
            if (content.Count == 0)
                throw new ApiError(-100, "ValidationError: content must be given");
            string split = c.Arg("type_opts[split_test]", "");
            if (type == "absplit")
                foreach (string name in split == "subject" ? new[] { "subject_a", "subject_b" } : split == "fromname" ? new[] { "from_name_a", "from_name_b", "from_email_a", "from_email_b" }
                    : split == "schedule" ? new string[0] : throw new ApiError(-100, "ValidationError: type_opts[split_test] must be subject, fromname or schedule"))
                    c.Arg("type_opts[" + name + "]");
            if (type == "rss")
                c.Arg("type_opts[url]");
            var segment = Nested(c, "segment_opts");
            Segment(list, segment);

            var campaigns = c.Array("campaigns");
            var campaign = Nested(c, "options").AsObject();
            int webId = campaigns.Select(x => (int)x["web_id"]).DefaultIfEmpty(300).Max() + 1;
            campaign["id"] = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(c.Arg("apikey") + webId))).Substring(0, 10).ToLowerInvariant();
            campaign["web_id"] = webId;
            campaign["title"] = c.Arg("options[title]", c.Arg("options[subject]"));
            campaign["folder_id"] = int.Parse(folder ?? "0");
            campaign["template_id"] = int.Parse(template ?? "0");
            campaign["type"] = type;
            campaign["create_time"] = Now();
            campaign["send_time"] = "";
            campaign["status"] = "save";
            campaign["content"] = content;
            campaign["segment_opts"] = segment is JsonObject && segment["conditions"] is JsonArray ? segment : new JsonArray();
            campaign["type_opts"] = Nested(c, "type_opts");
            campaign["sent"] = new JsonArray();
            campaigns.Add(campaign);
            return View(campaign);
        }

        object CampaignUpdate(ApiCall c)
        {
            var campaign = Editable(c);
            string name = c.Arg("name");
            JsonNode value = c.Args.ContainsKey("value") ? JsonValue.Create(c.Args["value"]) : Nested(c, "value");
            if (name == "segment_opts")
            {
                var segment = value as JsonObject;
                Segment(ListOf(c, campaign), segment);
                campaign["segment_opts"] = segment?["conditions"] is JsonArray ? segment : new JsonArray();
            }
            else if (name == "content")
            {
                var content = value as JsonObject ?? throw new ApiError(-100, "ValidationError: content must be given");
                foreach (var part in content.ToList())
                    campaign["content"][part.Key] = part.Value.DeepClone();
            }
            else if (CampaignOptions.Contains(name))
            {
                if (name == "list_id")
                    c.List("value");
                campaign[name] = value;
            }
            else
                throw new ApiError(-100, "Invalid option name: " + name);
            return JsonValue.Create(true);
        }

        object Stats(ApiCall c)
        {
            var campaign = Sent(c);
            var sent = Recipients(campaign);
            var stats = Figures(campaign, e => true);
            stats["syntax_errors"] = sent.Count(e => !e.Contains('@'));
            stats["hard_bounces"] = sent.Count(e => SendStatus(campaign, e) == "hard");
            stats["soft_bounces"] = sent.Count(e => SendStatus(campaign, e) == "soft");
            stats["unsubscribes"] = Events(campaign, "unsubscribes").Count;
            stats["abuse_reports"] = Events(campaign, "abuse_reports").Count;
            stats["forwards"] = Events(campaign, "forwards").Count;
            stats["forwards_opens"] = Events(campaign, "forwards").Sum(f => (int)f["opens"]);
            stats["emails_sent"] = sent.Count;
            // In this stub absplit is always an empty array, even for an absplit campaign.
            // MailChimp's campaignStats fills it with the figures of the A and B groups of a split
            // campaign.
            stats["absplit"] = new JsonArray();
            // Timewarp campaigns go out by the recipients' time zones (their GMT offset).
            var list = ListOf(c, campaign);
            Func<string, string> zone = e => Member(list, e)?["geo"]?["gmtoff"]?.ToString() ?? "0";
            var timewarp = new JsonObject();
            if (On(campaign["timewarp"]))
                foreach (var group in sent.GroupBy(zone))
                    timewarp[group.Key] = Figures(campaign, e => zone(e) == group.Key);
            stats["timewarp"] = Map(timewarp);
            return stats;
        }

        /// <summary>Opens, clicks and bounces of the recipients that who picks.</summary>
        static JsonObject Figures(JsonObject campaign, Func<string, bool> who)
        {
            var opens = Actions(campaign, "open").Where(a => who((string)a["email"])).ToList();
            var clicks = Actions(campaign, "click").Where(a => who((string)a["email"])).ToList();
            Func<List<JsonObject>, string> last = l => l.Select(a => (string)a["timestamp"]).DefaultIfEmpty("").Max();
            int sent = Recipients(campaign).Count(who);
            return new JsonObject
            {
                ["opens"] = opens.Count, ["last_open"] = last(opens), ["unique_opens"] = opens.Select(a => (string)a["email"]).Distinct().Count(),
                ["clicks"] = clicks.Count, ["last_click"] = last(clicks), ["unique_clicks"] = clicks.Select(a => a["email"] + " " + a["url"]).Distinct().Count(),
                ["users_who_clicked"] = clicks.Select(a => (string)a["email"]).Distinct().Count(),
                ["bounces"] = Events(campaign, "bounces").Count(b => who((string)b["email"])), ["total"] = sent, ["sent"] = sent,
            };
        }
    }
}
