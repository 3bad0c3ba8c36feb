// CrmHost: the start of the CRM plug-in assemblies here. It does the Dynamics CRM server's part and
// no more, on FakeXrmEasy (NuGet FakeXrmEasy.v9, licence RPL-1.5, named below with SetLicense), which
// stands in for the CRM server: it reads a JSON file that holds the organization's records, one
// plug-in step (class, unsecure and secure configuration) and one RetrieveMultiple query, creates the
// records, runs the query and then the step at post-operation (stage 40), and prints the records the
// step leaves in BusinessEntityCollection and, when the step wrote any, the organization's records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FakeXrmEasy.Abstractions;
using FakeXrmEasy.Abstractions.Enums;
using FakeXrmEasy.Middleware;
using FakeXrmEasy.Middleware.Crud;
using FakeXrmEasy.Middleware.Messages;
using FakeXrmEasy.Plugins;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json.Linq;

namespace CrmHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: CrmHost <input.json>");
                return 2;
            }
            var run = new StepRun(JObject.Parse(File.ReadAllText(args[0])));
            string before = run.DumpOrganization();
            EntityCollection result = run.Execute();
            Console.WriteLine("BusinessEntityCollection:");
            Console.Write(Dump(result.Entities));
            string after = run.DumpOrganization();
            if (after != before)
            {
                Console.WriteLine("Organization records after the step:");
                Console.Write(after);
            }
            return 0;
        }

        public static string Dump(IEnumerable<Entity> entities)
        {
            var text = new System.Text.StringBuilder();
            foreach (Entity e in entities)
            {
                text.AppendLine(e.LogicalName + " " + e.Id);
                foreach (var a in e.Attributes.OrderBy(a => a.Key))
                    text.AppendLine("  " + a.Key + " = " + Show(a.Value));
            }
            return text.ToString();
        }

        static string Show(object value)
        {
            switch (value)
            {
                case EntityReference r: return r.LogicalName + " " + r.Id;
                case OptionSetValue o: return o.Value.ToString();
                case Money m: return m.Value.ToString();
                case AliasedValue a: return Show(a.Value);
                case null: return "(null)";
                default: return value.ToString();
            }
        }
    }

    /// <summary>
    /// One organization and one plug-in step on RetrieveMultiple, as the input file describes them.
    /// </summary>
    public class StepRun
    {
        public IXrmFakedContext Context { get; }
        public IOrganizationService Service { get; }
        public QueryExpression Query { get; }
        public Type PluginType { get; }
        public string UnsecureConfig { get; }
        public string SecureConfig { get; }
        readonly SortedSet<string> m_entityNames = new SortedSet<string>();

        public StepRun(JObject input)
        {
            Context = MiddlewareBuilder.New()
                .AddCrud().AddFakeMessageExecutors()
                .UseCrud().UseMessages()
                .SetLicense(FakeXrmEasyLicense.RPL_1_5)
                .Build();
            Service = Context.GetOrganizationService();
            foreach (JToken r in input["relationships"] ?? new JArray())
                Context.AddRelationship((string)r["name"], r.ToObject<XrmFakedRelationship>());
            var records = new List<Entity>();
            foreach (JToken r in input["records"] ?? new JArray())
            {
                var e = new Entity((string)r["entity"], r["id"] != null ? (Guid)r["id"] : Guid.NewGuid());
                foreach (JProperty a in r["attributes"] ?? new JObject())
                    e[a.Name] = Value(a.Value);
                records.Add(e);
                m_entityNames.Add(e.LogicalName);
            }
            Context.Initialize(records);

            JToken step = input["step"];
            PluginType = FindType((string)step["class"]);
            UnsecureConfig = (string)step["unsecureConfig"];
            SecureConfig = (string)step["secureConfig"];

            JToken q = input["query"];
            Query = new QueryExpression((string)q["entity"]) { ColumnSet = Columns(q["columns"]) };
            m_entityNames.Add(Query.EntityName);
            foreach (JToken c in q["conditions"] ?? new JArray())
                Query.Criteria.AddCondition(Condition(c));
            foreach (JToken l in q["linkEntities"] ?? new JArray())
            {
                var link = new LinkEntity(Query.EntityName, (string)l["to"], (string)l["fromAttribute"], (string)l["toAttribute"], JoinOperator.Inner);
                link.Columns = Columns(l["columns"]);
                link.EntityAlias = (string)l["alias"];
                foreach (JToken c in l["conditions"] ?? new JArray())
                    link.LinkCriteria.AddCondition(Condition(c));
                Query.LinkEntities.Add(link);
                m_entityNames.Add(link.LinkToEntityName);
            }
        }

        /// <summary>
        /// Runs the query as the platform does, then the step at post-operation (stage 40), and
        /// returns the BusinessEntityCollection the step leaves.
        /// </summary>
        public EntityCollection Execute()
        {
            XrmFakedPluginExecutionContext pc = Context.GetDefaultPluginContext();
            pc.MessageName = "RetrieveMultiple";
            pc.Stage = 40;
            pc.PrimaryEntityName = Query.EntityName;
            pc.InputParameters = new ParameterCollection { { "Query", Query } };
            pc.OutputParameters = new ParameterCollection { { "BusinessEntityCollection", Service.RetrieveMultiple(Query) } };
            ConstructorInfo withConfig = PluginType.GetConstructor(new[] { typeof(string), typeof(string) });
            IPlugin plugin = (IPlugin)(withConfig != null ? withConfig.Invoke(new object[] { UnsecureConfig, SecureConfig }) : Activator.CreateInstance(PluginType));
            Context.ExecutePluginWith(pc, plugin);
            return (EntityCollection)pc.OutputParameters["BusinessEntityCollection"];
        }

        /// <summary>
        /// The records of every entity that the input names, in a stable order.
        /// </summary>
        public string DumpOrganization()
        {
            return Program.Dump(m_entityNames.SelectMany(n => Context.CreateQuery(n).ToList().OrderBy(e => e.Id)));
        }

        static Type FindType(string name)
        {
            return Type.GetType(name) ?? throw new TypeLoadException("Plug-in class not found: " + name);
        }

        static ColumnSet Columns(JToken columns)
        {
            return columns == null || columns.Type == JTokenType.String ? new ColumnSet(true) : new ColumnSet(columns.ToObject<string[]>());
        }

        static ConditionExpression Condition(JToken c)
        {
            var op = (ConditionOperator)Enum.Parse(typeof(ConditionOperator), (string)c["operator"] ?? "Equal", true);
            return new ConditionExpression((string)c["attribute"], op, (c["values"] ?? new JArray()).Select(Value).ToArray());
        }

        /// <summary>
        /// A JSON string, number or boolean stands for itself; {"entity", "id"} is a lookup.
        /// </summary>
        static object Value(JToken v)
        {
            switch (v.Type)
            {
                case JTokenType.String: return (string)v;
                case JTokenType.Integer: return (int)v;
                case JTokenType.Float: return (decimal)v;
                case JTokenType.Boolean: return (bool)v;
                case JTokenType.Null: return null;
            }
            if (v["entity"] != null) return new EntityReference((string)v["entity"], (Guid)v["id"]);
            throw new ArgumentException("Unknown value: " + v);
        }
    }
}
