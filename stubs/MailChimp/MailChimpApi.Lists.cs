// Stand-in, not the real service: the list and member methods of the MailChimp API stand-in (see
// MailChimpApi.cs), under the method names and argument keys that PowerMailChimp sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace TelriNia.Stubs
{
    public sealed partial class MailChimpApi
    {
        void AddListMethods()
        {
            methods["lists/list"] = Lists;
            methods["lists/subscribe"] = Export;
            methods["lists/member-info"] = MemberInfo;
            methods["listBatchSubscribe"] = BatchSubscribe;
            methods["list-unsubscribe"] = c =>
            {
                var list = c.List("ListID");
                Unsubscribe(c, list, c.Arg("Email"));
                return JsonValue.Create(true);
            };
            methods["list-batch-unsubscribe"] = BatchUnsubscribe;
            methods["listsForEmail"] = ListsForEmail;
            methods["listMergeVars"] = c => new JsonArray(c.List("list_id")["merge_vars"].AsArray().Select(v =>
            {
                // The client reads "req" as a number.
                var copy = v.DeepClone();
                copy["req"] = (bool)v["req"] ? 1 : 0;
                return copy;
            }).ToArray());
            methods["listMergeVarAdd"] = MergeVarAdd;
            methods["listMergeVarUpdate"] = MergeVarUpdate;
            methods["listMergeVarDel"] = c =>
            {
                var list = c.List("list_id");
                var mergeVar = MergeVar(list, c.Arg("tag"));
                list["merge_vars"].AsArray().Remove(mergeVar);
                foreach (var m in Members(list))
                    m["merges"].AsObject().Remove((string)mergeVar["tag"]);
                return JsonValue.Create(true);
            };
            methods["listInterestGroupings"] = InterestGroupings;
            methods["listInterestGroupingAdd"] = InterestGroupingAdd;
            methods["listInterestGroupAdd"] = c =>
            {
                var list = c.List("list_id");
                var grouping = Grouping(list, c.Arg("grouping_id", null));
                string name = c.Arg("group_name");
                if (Group(grouping, name) != null)
                    throw new ApiError(270, "\"" + name + "\" already exists in " + grouping["name"]);
                AddGroup(grouping, name);
                return JsonValue.Create(true);
            };
            methods["listInterestGroupDel"] = c =>
            {
                var list = c.List("list_id");
                var grouping = Grouping(list, c.Arg("grouping_id", null));
                string name = c.Arg("group_name");
                var group = Group(grouping, name) ?? throw new ApiError(270, "\"" + name + "\" is not an interest group of " + grouping["name"]);
                grouping["groups"].AsArray().Remove(group);
                foreach (var names in MemberGroups(list, grouping))
                    names.Remove(names.FirstOrDefault(n => (string)n == (string)group["name"]));
                return JsonValue.Create(true);
            };
            methods["list-interest-group-update"] = c =>
            {
                var list = c.List("ListID");
                var grouping = Grouping(list, c.Arg("GroupingID", null));
                string oldName = c.Arg("OldName"), newName = c.Arg("NewName");
                var group = Group(grouping, oldName) ?? throw new ApiError(270, "\"" + oldName + "\" is not an interest group of " + grouping["name"]);
                if (Group(grouping, newName) != null)
                    throw new ApiError(270, "\"" + newName + "\" already exists in " + grouping["name"]);
                group["name"] = newName;
                foreach (var names in MemberGroups(list, grouping))
                    foreach (var n in names.Where(n => (string)n == oldName).ToList())
                        names[names.IndexOf(n)] = newName;
                return JsonValue.Create(true);
            };
            methods["listStaticSegmentAdd"] = c =>
            {
                var list = c.List("list_id");
                string name = c.Arg("name");
                if (Segments(list).Any(s => (string)s["name"] == name))
                    throw new ApiError(-100, "A static segment named \"" + name + "\" already exists");
                int id = c.Array("lists").SelectMany(l => Segments(l.AsObject())).Select(s => (int)s["id"]).DefaultIfEmpty(0).Max() + 1;
                list["static_segments"].AsArray().Add(new JsonObject { ["id"] = id, ["name"] = name, ["created_date"] = Now(), ["last_update"] = Now(), ["members"] = new JsonArray() });
                return JsonValue.Create(id);
            };
            methods["list-static-segment-members-add"] = StaticSegmentMembersAdd;
        }

        static IEnumerable<JsonObject> Members(JsonObject list)
        {
            if (list["members"] == null)
                list["members"] = new JsonArray();
            return list["members"].AsArray().Select(m => m.AsObject()).ToList();
        }

        static IEnumerable<JsonObject> Segments(JsonObject list)
        {
            if (list["static_segments"] == null)
                list["static_segments"] = new JsonArray();
            return list["static_segments"].AsArray().Select(s => s.AsObject()).ToList();
        }

        static JsonArray Groupings(JsonObject list)
        {
            if (list["groupings"] == null)
                list["groupings"] = new JsonArray();
            return list["groupings"].AsArray();
        }

        static JsonObject Member(JsonObject list, string email)
        {
            return Members(list).FirstOrDefault(m => string.Equals((string)m["email"], email.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        static int Count(JsonObject list, string status, string since = null)
        {
            return Members(list).Count(m => (string)m["status"] == status && (since == null || string.CompareOrdinal((string)m["timestamp"], since) > 0));
        }

        object Lists(ApiCall c)
        {
            Func<string, string> filter = name => c.Arg("filters[" + name + "]", c.Arg(name, null));
            bool exact = filter("exact") != "false";
            Func<JsonObject, string, string, bool> match = (list, field, name) =>
                filter(name) == null || (exact ? string.Equals((string)list[field], filter(name), StringComparison.OrdinalIgnoreCase)
                    : ((string)list[field] ?? "").IndexOf(filter(name), StringComparison.OrdinalIgnoreCase) >= 0);
            var lists = c.Array("lists").Select(l => l.AsObject()).Where(l =>
                (filter("list_id") == null || (string)l["id"] == filter("list_id"))
                && match(l, "name", "list_name") && match(l, "default_from_name", "from_name")
                && match(l, "default_from_email", "from_email") && match(l, "default_subject", "from_subject")
                && (filter("created_before") == null || string.CompareOrdinal((string)l["date_created"], filter("created_before")) < 0)
                && (filter("created_after") == null || string.CompareOrdinal((string)l["date_created"], filter("created_after")) > 0)).ToList();
            int start = Math.Max(0, int.Parse(c.Arg("start", "0")));
            int limit = Math.Min(100, Math.Max(1, int.Parse(c.Arg("limit", "25"))));
            var data = new JsonArray();
            foreach (var list in lists.Skip(start * limit).Take(limit))
            {
                var item = new JsonObject();
                foreach (string field in new[] { "id", "web_id", "name", "date_created", "email_type_option", "use_awesomebar",
                    "default_from_name", "default_from_email", "default_subject", "default_language", "list_rating" })
                    item[field] = list[field]?.DeepClone();
                string since = (string)list["last_send"];
                var stats = new JsonObject
                {
                    ["member_count"] = Count(list, "subscribed"),
                    ["unsubscribe_count"] = Count(list, "unsubscribed"),
                    ["cleaned_count"] = Count(list, "cleaned"),
                    ["member_count_since_send"] = Count(list, "subscribed", since),
                    ["unsubscribe_count_since_send"] = Count(list, "unsubscribed", since),
                    ["cleaned_count_since_send"] = Count(list, "cleaned", since),
                    ["campaign_count"] = c.Array("campaigns").Count(x => (string)x["list_id"] == (string)list["id"]),
                    ["grouping_count"] = Groupings(list).Count,
                    ["group_count"] = Groupings(list).Sum(g => g["groups"].AsArray().Count),
                    ["merge_var_count"] = list["merge_vars"].AsArray().Count,
                };
                // The rates are kept over time by the service; the seed gives them.
                foreach (var rate in (list["rates"] as JsonObject) ?? new JsonObject())
                    stats[rate.Key] = rate.Value?.DeepClone();
                item["stats"] = stats;
                data.Add(item);
            }
            return new JsonObject { ["total"] = lists.Count, ["data"] = data };
        }

        /// <summary>The list's members, one JSON array a line after a header line of column names:
        /// the client's six named columns, then the list's merge tags.</summary>
        object Export(ApiCall c)
        {
            var list = c.List("id");
            string status = c.Arg("status", "subscribed");
            var tags = list["merge_vars"].AsArray().Select(v => (string)v["tag"]).Where(t => t != "EMAIL").ToList();
            var header = new JsonArray("EmailField", "FNameField", "LNameField", "CompanyField", "GroupingsField", "WebIDField");
            foreach (string tag in tags)
                header.Add(tag);
            var text = new StringBuilder(header.ToJsonString(Json)).Append('\n');
            foreach (var m in Members(list).Where(m => (string)m["status"] == status))
            {
                Func<string, string> merge = tag => (string)m["merges"][tag] ?? "";
                var groups = Groupings(list).SelectMany(g => MemberGroup(m, g.AsObject())).Select(n => (string)n);
                var row = new JsonArray((string)m["email"], merge("FNAME"), merge("LNAME"), merge("COMPANY_NAME"), string.Join(", ", groups), (int)m["web_id"]);
                foreach (string tag in tags)
                    row.Add(merge(tag));
                text.Append(row.ToJsonString(Json)).Append('\n');
            }
            return text.ToString();
        }

        object MemberInfo(ApiCall c)
        {
            var list = c.List("id");
            var emails = c.Indexed("emails").Values.Select(e => e.GetValueOrDefault("[email]", "")).ToList();
            if (emails.Count == 0)
                throw new ApiError(-100, "ValidationError: emails must be given");
            var data = new JsonArray();
            int errors = 0;
            foreach (string email in emails)
            {
                var m = Member(list, email);
                if (m == null)
                {
                    errors++;
                    data.Add(new JsonObject { ["email"] = email, ["error"] = "The email address \"" + email + "\" does not belong to this list", ["code"] = 232 });
                    continue;
                }
                var info = new JsonObject();
                foreach (string field in new[] { "email", "id", "email_type", "ip_signup", "ip_opt", "member_rating", "info_changed", "timestamp", "web_id", "language", "status" })
                    info[field] = m[field]?.DeepClone() ?? "";
                info["merges"] = m["merges"].DeepClone();
                info["geo"] = m["geo"]?.DeepClone() ?? new JsonObject();
                info["clients"] = m["clients"]?.DeepClone() ?? new JsonObject();
                info["static_segments"] = new JsonArray(Segments(list).Select(s => s["members"].AsArray().FirstOrDefault(x => (string)x["email"] == (string)m["email"]) is JsonNode e
                    ? new JsonObject { ["id"] = (int)s["id"], ["name"] = (string)s["name"], ["added"] = (string)e["added"] } : null).Where(s => s != null).ToArray());
                data.Add(info);
            }
            return new JsonObject { ["success_count"] = emails.Count - errors, ["error_count"] = errors, ["data"] = data };
        }

        object BatchSubscribe(ApiCall c)
        {
            var list = c.List("list_id");
            var batch = c.Indexed("batch");
            if (batch.Count == 0)
                throw new ApiError(-100, "ValidationError: You must specify a batch value");
            bool doubleOptin = c.Flag("double_optin", true), updateExisting = c.Flag("update_existing", false), replaceInterests = c.Flag("replace_interests", true);
            int added = 0, updated = 0;
            var errors = new JsonArray();
            foreach (var entry in batch.Values)
            {
                string email = entry.GetValueOrDefault("[EMAIL]", "").Trim();
                var m = email.Contains('@') ? Member(list, email) : null;
                if (!email.Contains('@'))
                    errors.Add(new JsonObject { ["email"] = email, ["code"] = 502, ["message"] = "Invalid Email Address: " + email });
                else if (m != null && ((string)m["status"] == "subscribed" || (string)m["status"] == "pending") && !updateExisting)
                    errors.Add(new JsonObject { ["email"] = email, ["code"] = 214, ["message"] = email + " is already subscribed to list " + list["name"] });
                else
                {
                    if (m == null)
                    {
                        m = new JsonObject
                        {
                            ["id"] = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(email.ToLowerInvariant()))).Substring(0, 10).ToLowerInvariant(),
                            ["web_id"] = Members(list).Select(x => (int)x["web_id"]).DefaultIfEmpty(100).Max() + 1,
                            ["email"] = email, ["email_type"] = "html", ["status"] = "", ["merges"] = new JsonObject(), ["groups"] = new JsonObject(),
                            ["ip_signup"] = "", ["ip_opt"] = "", ["member_rating"] = 2, ["timestamp"] = Now(), ["language"] = "",
                        };
                        list["members"].AsArray().Add(m);
                    }
                    if ((string)m["status"] == "subscribed" || (string)m["status"] == "pending")
                        updated++;
                    else
                    {
                        added++;
                        // Here a double opt-in subscriber is only given the status "pending" and
                        // no confirmation mail is sent, unlike MailChimp, which emails the address
                        // a confirmation link.
                        m["status"] = doubleOptin ? "pending" : "subscribed";
                        m["timestamp"] = Now();
                    }
                    Apply(list, m, entry, replaceInterests);
                }
            }
            return new JsonObject { ["add_count"] = added, ["update_count"] = updated, ["error_count"] = errors.Count, ["errors"] = errors };
        }

        /// <summary>Sets a member's merge vars, email type and interest groups from one batch entry
        /// (keys [TAG], [EMAIL_TYPE], [GROUPINGS][j][id|name|groups]).</summary>
        static void Apply(JsonObject list, JsonObject m, Dictionary<string, string> entry, bool replaceInterests)
        {
            var groupings = new Dictionary<string, Dictionary<string, string>>();
            foreach (var kv in entry)
            {
                string key = kv.Key.ToUpperInvariant();
                if (key.StartsWith("[GROUPINGS]"))
                {
                    string j = key.Split(']')[1];
                    if (!groupings.ContainsKey(j))
                        groupings[j] = new Dictionary<string, string>();
                    groupings[j][key.Split(']')[2].Trim('[')] = kv.Value;
                }
                else if (key == "[EMAIL_TYPE]")
                    m["email_type"] = kv.Value;
                else if (key != "[EMAIL]" && list["merge_vars"].AsArray().Any(v => "[" + (string)v["tag"] + "]" == key))
                    m["merges"][key.Trim('[', ']')] = kv.Value;
            }
            foreach (var g in groupings.Values)
            {
                var grouping = Groupings(list).FirstOrDefault(x => g.ContainsKey("ID") ? x["id"].ToString() == g["ID"] : (string)x["name"] == g.GetValueOrDefault("NAME"));
                if (grouping == null)
                    continue;
                var names = MemberGroup(m, grouping.AsObject());
                if (replaceInterests)
                    names.Clear();
                foreach (string name in g.GetValueOrDefault("GROUPS", "").Split(',').Select(n => n.Trim()))
                    if (Group(grouping.AsObject(), name) != null && !names.Any(n => (string)n == name))
                        names.Add(name);
            }
            m["info_changed"] = Now();
        }

        /// <summary>
        /// Only the DeleteMember flag is read here, and no goodbye or notification mail is sent,
        /// unlike MailChimp's listUnsubscribe, which by default mails both the member and the list
        /// owner.
        /// </summary>
        static void Unsubscribe(ApiCall c, JsonObject list, string email)
        {
            var m = Member(list, email);
            if (m == null)
                throw new ApiError(232, "There is no record of \"" + email + "\" in the database");
            if ((string)m["status"] != "subscribed" && (string)m["status"] != "pending")
                throw new ApiError(215, email + " is not subscribed to list " + list["name"]);
            if (c.Flag("DeleteMember", false))
            {
                list["members"].AsArray().Remove(m);
                foreach (var s in Segments(list))
                    s["members"].AsArray().Remove(s["members"].AsArray().FirstOrDefault(x => (string)x["email"] == (string)m["email"]));
            }
            else
            {
                m["status"] = "unsubscribed";
                m["timestamp"] = Now();
                m["info_changed"] = Now();
            }
        }

        object BatchUnsubscribe(ApiCall c)
        {
            var list = c.List("ListID");
            var emails = c.Indexed("Emails").Values.Select(e => e.GetValueOrDefault("", "")).ToList();
            if (emails.Count == 0)
                throw new ApiError(-100, "ValidationError: You must specify a batch value");
            var errors = new JsonArray();
            foreach (string email in emails)
            {
                try { Unsubscribe(c, list, email); }
                catch (ApiError e) { errors.Add(new JsonObject { ["email"] = email, ["code"] = e.Code, ["message"] = e.Message }); }
            }
            return new JsonObject { ["success_count"] = emails.Count - errors.Count, ["error_count"] = errors.Count, ["errors"] = errors };
        }

        object ListsForEmail(ApiCall c)
        {
            string email = c.Arg("email_address");
            var lists = c.Array("lists").Select(l => l.AsObject()).Where(l => Member(l, email) != null).ToList();
            if (lists.Count == 0)
                throw new ApiError(232, "There is no record of \"" + email + "\" in the database");
            return new JsonArray(lists.Where(l => (string)Member(l, email)["status"] == "subscribed").Select(l => (JsonNode)(string)l["id"]).ToArray());
        }

        static JsonObject MergeVar(JsonObject list, string tag)
        {
            return list["merge_vars"].AsArray().FirstOrDefault(v => string.Equals((string)v["tag"], tag, StringComparison.OrdinalIgnoreCase))?.AsObject()
                ?? throw new ApiError(255, "There is no Merge Var with the tag \"" + tag + "\"");
        }

        object MergeVarAdd(ApiCall c)
        {
            var list = c.List("list_id");
            string tag = c.Arg("tag").ToUpperInvariant();
            if (list["merge_vars"].AsArray().Any(v => (string)v["tag"] == tag))
                throw new ApiError(254, "A Merge Field with the tag \"" + tag + "\" already exists");
            list["merge_vars"].AsArray().Add(new JsonObject
            {
                ["name"] = c.Arg("name"), ["req"] = c.Flag("req", false), ["field_type"] = c.Arg("field_type", "text"),
                ["public"] = c.Flag("public", true), ["show"] = c.Flag("show", true),
                ["order"] = list["merge_vars"].AsArray().Select(v => (int)v["order"]).DefaultIfEmpty(0).Max() + 1,
                ["default"] = c.Arg("default_value", ""), ["helptext"] = "", ["size"] = 25, ["tag"] = tag,
            });
            return JsonValue.Create(true);
        }

        object MergeVarUpdate(ApiCall c)
        {
            var list = c.List("list_id");
            var mergeVar = MergeVar(list, c.Arg("tag"));
            foreach (string flag in new[] { "req", "public", "show" })
                mergeVar[flag] = c.Flag(flag, (bool)mergeVar[flag]);
            mergeVar["default"] = c.Arg("default_value", (string)mergeVar["default"]);
            mergeVar["name"] = c.Arg("name", (string)mergeVar["name"]);
            mergeVar["field_type"] = c.Arg("field_type", (string)mergeVar["field_type"]);
            string oldTag = (string)mergeVar["tag"], newTag = c.Arg("newtag", oldTag).ToUpperInvariant();
            if (newTag != oldTag)
            {
                if (list["merge_vars"].AsArray().Any(v => (string)v["tag"] == newTag))
                    throw new ApiError(254, "A Merge Field with the tag \"" + newTag + "\" already exists");
                mergeVar["tag"] = newTag;
                foreach (var m in Members(list))
                {
                    var value = m["merges"][oldTag];
                    m["merges"].AsObject().Remove(oldTag);
                    if (value != null)
                        m["merges"][newTag] = value;
                }
            }
            return JsonValue.Create(true);
        }

        static JsonArray MemberGroup(JsonObject m, JsonObject grouping)
        {
            if (m["groups"] == null)
                m["groups"] = new JsonObject();
            string id = grouping["id"].ToString();
            if (m["groups"][id] == null)
                m["groups"][id] = new JsonArray();
            return m["groups"][id].AsArray();
        }

        static IEnumerable<JsonArray> MemberGroups(JsonObject list, JsonObject grouping)
        {
            return Members(list).Select(m => MemberGroup(m, grouping)).ToList();
        }

        static JsonObject Group(JsonObject grouping, string name)
        {
            return grouping["groups"].AsArray().FirstOrDefault(g => (string)g["name"] == name)?.AsObject();
        }

        static void AddGroup(JsonObject grouping, string name)
        {
            var groups = grouping["groups"].AsArray();
            long bit = groups.Select(g => long.Parse((string)g["bit"])).DefaultIfEmpty(0).Max();
            groups.Add(new JsonObject { ["bit"] = (bit == 0 ? 1 : bit * 2).ToString(), ["name"] = name, ["display_order"] = (groups.Count + 1).ToString() });
        }

        /// <summary>The list's groupings; a list without any has interest groups disabled.</summary>
        static JsonArray EnabledGroupings(JsonObject list)
        {
            if (Groupings(list).Count == 0)
                throw new ApiError(211, "This list does not have interest groups enabled");
            return Groupings(list);
        }

        /// <summary>The grouping of the given id, or the list's first when no id is given.</summary>
        static JsonObject Grouping(JsonObject list, string id)
        {
            var groupings = EnabledGroupings(list);
            var grouping = id == null ? groupings[0] : groupings.FirstOrDefault(g => g["id"].ToString() == id);
            return grouping?.AsObject() ?? throw new ApiError(-100, "Invalid Interest Grouping id: " + id);
        }

        object InterestGroupings(ApiCall c)
        {
            var list = c.List("list_id");
            var result = new JsonArray();
            foreach (var grouping in EnabledGroupings(list).Select(g => g.AsObject()))
            {
                var copy = grouping.DeepClone().AsObject();
                foreach (var group in copy["groups"].AsArray())
                    group["subscribers"] = Members(list).Count(m => (string)m["status"] == "subscribed" && MemberGroup(m, grouping).Any(n => (string)n == (string)group["name"]));
                result.Add(copy);
            }
            return result;
        }

        object InterestGroupingAdd(ApiCall c)
        {
            var list = c.List("list_id");
            string name = c.Arg("name"), type = c.Arg("type");
            if (!new[] { "checkboxes", "hidden", "dropdown", "radio" }.Contains(type))
                throw new ApiError(-100, "ValidationError: type must be checkboxes, hidden, dropdown or radio");
            if (Groupings(list).Any(g => (string)g["name"] == name))
                throw new ApiError(-100, "An interest grouping named \"" + name + "\" already exists");
            var groups = c.Indexed("groups").Values.Select(g => g.GetValueOrDefault("", "")).ToList();
            if (groups.Count == 0)
                throw new ApiError(-100, "ValidationError: groups must be given");
            int id = c.Array("lists").SelectMany(l => Groupings(l.AsObject())).Select(g => (int)g["id"]).DefaultIfEmpty(0).Max() + 1;
            var grouping = new JsonObject { ["id"] = id, ["name"] = name, ["form_field"] = type, ["display_order"] = "0", ["groups"] = new JsonArray() };
            foreach (string group in groups)
                AddGroup(grouping, group);
            Groupings(list).Add(grouping);
            return JsonValue.Create(id);
        }

        object StaticSegmentMembersAdd(ApiCall c)
        {
            var list = c.List("ListID");
            var segment = Segments(list).FirstOrDefault(s => s["id"].ToString() == c.Arg("Seg_ID", ""))
                ?? throw new ApiError(-100, "Invalid Static Segment ID: " + c.Arg("Seg_ID", ""));
            var emails = c.Indexed("Batch").Values.Select(e => e.GetValueOrDefault("", "")).ToList();
            if (emails.Count == 0)
                throw new ApiError(-100, "ValidationError: You must specify a batch value");
            var errors = new JsonArray();
            foreach (string email in emails)
            {
                var m = Member(list, email);
                var members = segment["members"].AsArray();
                if (m == null || (string)m["status"] != "subscribed")
                    errors.Add(new JsonObject { ["code"] = 215, ["error"] = email + " is not subscribed to list " + list["name"], ["email"] = email });
                else if (members.Any(x => (string)x["email"] == (string)m["email"]))
                    errors.Add(new JsonObject { ["code"] = 215, ["error"] = email + " is already in the segment " + segment["name"], ["email"] = email });
                else
                    members.Add(new JsonObject { ["email"] = (string)m["email"], ["added"] = Now() });
            }
            segment["last_update"] = Now();
            return new JsonObject { ["total_added"] = emails.Count - errors.Count, ["total_skipped"] = errors.Count, ["errors"] = errors };
        }
    }
}
