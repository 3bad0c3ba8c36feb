// Stand-in, not the real service: the template, folder and account methods of the MailChimp API
// stand-in (see MailChimpApi.cs), under the method names and argument keys that PowerMailChimp
// sends. A template's sections, default content and preview are read from its source, where each
// editable section is an element with an mc:edit attribute.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace TelriNia.Stubs
{
    public sealed partial class MailChimpApi
    {
        static readonly Regex Section = new Regex("<(\\w+)[^>]*? mc:edit=\"([^\"]+)\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);

        void AddTemplateMethods()
        {
            methods["templates-list"] = TemplatesList;
            methods["templates/info"] = c =>
            {
                string id = c.Arg("tid"), type = c.Arg("type", "user");
                var template = c.Array("templates").FirstOrDefault(t => t["id"].ToString() == id && (string)t["type"] == type)
                    ?? throw new ApiError(-100, "Invalid template id: " + id);
                string source = (string)template["source"];
                var content = new JsonObject();
                foreach (Match section in Section.Matches(source))
                    content[section.Groups[2].Value] = section.Groups[3].Value;
                return new JsonObject
                {
                    ["default_content"] = content,
                    ["sections"] = new JsonArray(content.Select(s => JsonValue.Create(s.Key)).ToArray()),
                    ["source"] = source,
                    ["preview"] = Regex.Replace(source, " mc:edit=\"[^\"]*\"", ""),
                };
            };
            methods["folders"] = c =>
            {
                string type = c.Arg("folder_type");
                if (!new[] { "campaign", "autoresponder", "template" }.Contains(type))
                    throw new ApiError(-100, "ValidationError: folder_type must be campaign, autoresponder or template");
                return new JsonArray(c.Array("folders").Where(f => (string)f["type"] == type).Select(f => new JsonObject
                {
                    ["folder_id"] = f["folder_id"].DeepClone(), ["name"] = f["name"].DeepClone(), ["date_created"] = f["date_created"].DeepClone(), ["folder_type"] = type,
                    ["folder_count"] = type == "template"
                        ? c.Array("templates").Count(t => t["folder_id"]?.ToString() == f["folder_id"].ToString())
                        : c.Array("campaigns").Count(x => x["folder_id"]?.ToString() == f["folder_id"].ToString() && ((string)x["type"] == "auto") == (type == "autoresponder")),
                }).ToArray());
            };
            methods["getAccountDetails"] = c =>
            {
                var details = new JsonObject();
                foreach (var field in c.Account.Where(f => f.Key != "apikey" && f.Value is JsonValue))
                    details[field.Key] = field.Value.DeepClone();
                return details;
            };
        }

        /// <summary>The templates of the asked types (user only by default), active ones unless
        /// inactives are asked for, by category and folder.</summary>
        object TemplatesList(ApiCall c)
        {
            bool onlyInactive = c.Flag("inactives_only", false), withInactive = onlyInactive || c.Flag("include_inactives", c.Flag("include_inactive", false));
            string category = c.Arg("category", null), folder = c.Arg("folder_id", null);
            var result = new JsonObject();
            foreach (string type in new[] { "user", "gallery", "base" }.Where(t => c.Flag(t, t == "user")))
            {
                var templates = c.Array("templates").Where(t => (string)t["type"] == type
                    && (onlyInactive ? !(bool)t["active"] : withInactive || (bool)t["active"])
                    && (category == null || string.Equals((string)t["category"], category, StringComparison.OrdinalIgnoreCase))
                    && (folder == null || t["folder_id"]?.ToString() == folder));
                result[type] = new JsonArray(templates.Select(t =>
                {
                    var item = new JsonObject();
                    foreach (string field in new[] { "id", "name", "layout", "category", "preview_image", "date_created", "active", "edit_source" }.Concat(type == "user" ? new[] { "folder_id" } : new string[0]))
                        item[field] = t[field]?.DeepClone();
                    return item;
                }).ToArray());
            }
            return result;
        }
    }
}
