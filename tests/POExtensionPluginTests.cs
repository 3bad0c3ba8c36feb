/*
 * Runs the CopyBlast example through StepRun and checks the one lorretor_extension record it
 * returns, as well as the accounts and contacts left in the run's context. Each test parses
 * examples/copyblast.json again, changes one part of it (the step's config, the query's conditions
 * or columns, the records or the relationships) and runs a new StepRun, so no state passes from
 * one test to another.
 */
using System;
using System.IO;
using System.Linq;
using CrmHost;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json.Linq;
using TelriNia.Xrm.Common;
using Xunit;

namespace TelriNia.Tests
{
    /// <summary>
    /// POExtensionPlugin and its CopyBlast extension, run through CrmHost on its example file.
    /// </summary>
    public class POExtensionPluginTests
    {
        /// <summary>
        /// These must match the ids in copyblast.json: SourceId is the account the example copies,
        /// and AdaId is a contact whose parentcustomerid ends up on the copy.
        /// </summary>
        static readonly Guid SourceId = new Guid("11111111-1111-1111-1111-111111111111");
        static readonly Guid AdaId = new Guid("22222222-2222-2222-2222-222222222222");

        static JObject Example()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "examples", "copyblast.json")));
        }

        static string Config(JObject input)
        {
            return (string)input["step"]["unsecureConfig"];
        }

        static string ValueOf(EntityCollection result)
        {
            // Single() throws unless the result holds exactly one record, so every use of this
            // helper also checks that count.
            return result.Entities.Single().GetAttributeValue<string>("lorretor_value");
        }

        static Entity[] Accounts(StepRun run)
        {
            // Lists every account in the run's context; a count of one after a run means no copy
            // was kept.
            return run.Context.CreateQuery("account").ToArray();
        }

        [Fact]
        public void AnswersTheQueryWithTheNamedExtensionsResult()
        {
            var run = new StepRun(Example());
            EntityCollection result = run.Execute();

            Entity record = result.Entities.Single();
            Assert.Equal("lorretor_extension", record.LogicalName);
            // When the input has no lorretor_extension record, the returned record has an empty
            // id; compare ResultIsWrittenIntoTheFirstRecordAlreadyInTheCollection, where the
            // existing record's id is kept.
            Assert.Equal(Guid.Empty, record.GetAttributeValue<Guid>("lorretor_extensionid"));
            Assert.Equal("CopyBlast", record.GetAttributeValue<string>("lorretor_name"));
            // The copy is the only account whose id is not SourceId, so the expected text can name
            // its new id.
            Guid copyId = Accounts(run).Single(a => a.Id != SourceId).Id;
            Assert.Equal("Entity: account ID: " + copyId + " Copied", record.GetAttributeValue<string>("lorretor_value"));
        }

        [Fact]
        public void CopyBlastCopiesTheAccountAndLinksItsContactsToTheCopy()
        {
            var run = new StepRun(Example());
            run.Execute();

            Entity copy = Accounts(run).Single(a => a.Id != SourceId);
            Assert.Equal("Blast Spring (Copy)", copy["name"]);
            Assert.Equal("B-100 (Copy)", copy["accountnumber"]);
            Assert.Equal("555-0100", copy["telephone1"]);
            // On the copy, the outside id is cleared to an empty string while the source keeps
            // SF-0001; the test without contacts further down expects the attribute to be absent
            // instead.
            Assert.Equal("", copy["apm_salesforceid"]);
            Assert.Equal("SF-0001", run.Context.GetEntityById("account", SourceId)["apm_salesforceid"]);
            Assert.Equal(copy.Id, run.Context.GetEntityById("contact", AdaId).GetAttributeValue<EntityReference>("parentcustomerid").Id);
        }

        [Fact]
        public void ConfigurationIsReadFromSecureConfigWhenUnsecureIsEmpty_AndMissingFieldsGiveAnErrorRecord()
        {
            JObject input = Example();
            // The same configuration is moved to secureConfig and unsecureConfig is emptied, and
            // the run must still finish with a " Copied" value.
            input["step"]["secureConfig"] = Config(input);
            input["step"]["unsecureConfig"] = "";
            Assert.EndsWith(" Copied", ValueOf(new StepRun(input).Execute()));

            input["step"]["secureConfig"] = null;
            // Dropping the entity element leaves the config incomplete; building the expected text
            // through ReportError keeps the test independent of that method's format.
            input["step"]["unsecureConfig"] = Config(Example()).Replace("<entity>lorretor_extension</entity>", "");
            Assert.Equal(POExtension.ReportError("Plug-in Configuration is missing required fields.  Cannot process calculated field retrieval."), ValueOf(new StepRun(input).Execute()));
        }

        [Theory]
        [InlineData("NoSuchExtension", true)]
        [InlineData("CopyBlast", false)]
        public void QueryIsLeftUntouchedForAnUnknownNameOrWithoutTheValueColumn(string name, bool valueColumn)
        {
            JObject input = Example();
            // conditions[0] carries the extension's name; with an unknown name, or with columns
            // reduced to lorretor_name alone, the result is empty and only the source account
            // exists.
            input["query"]["conditions"][0]["values"][0] = name;
            if (!valueColumn)
                input["query"]["columns"] = new JArray("lorretor_name");
            var run = new StepRun(input);

            Assert.Empty(run.Execute().Entities);
            Assert.Single(Accounts(run));
        }

        [Fact]
        public void ExtensionRunsWithoutAValueCondition_AndCopyBlastReportsTheMissingParameters()
        {
            JObject input = Example();
            ((JArray)input["query"]["conditions"]).RemoveAt(1);

            // conditions[1] is the copyfromid value, so removing it still runs the extension but
            // leaves it with no parameters.
            Assert.Equal("Failed: no Parameters", ValueOf(new StepRun(input).Execute()));
        }

        [Fact]
        public void ConfiguredNameWhoseClassCannotBeLoadedGivesTheErrorRecord()
        {
            JObject input = Example();
            // Only the class part of the config changes, so the record still carries the name
            // CopyBlast, with the load error as its value.
            input["step"]["unsecureConfig"] = Config(input).Replace("ExtensionPlugin.CopyBlast", "ExtensionPlugin.NoSuchClass");
            EntityCollection result = new StepRun(input).Execute();

            Assert.Equal("CopyBlast", result.Entities.Single()["lorretor_name"]);
            Assert.Equal(POExtension.ReportError("No class found for calculated field CopyBlast."), ValueOf(result));
        }

        [Fact]
        public void ResultIsWrittenIntoTheFirstRecordAlreadyInTheCollection()
        {
            JObject input = Example();
            var id = Guid.NewGuid();
            ((JArray)input["records"]).Add(JObject.FromObject(new
            {
                entity = "lorretor_extension",
                id,
                attributes = new { lorretor_name = "CopyBlast", lorretor_value = "copyfromid=" + SourceId }
            }));
            // The input now also holds a lorretor_extension record with a fresh id, and the single
            // returned record must be that one, filled with the result.
            EntityCollection result = new StepRun(input).Execute();

            Entity record = result.Entities.Single();
            Assert.Equal(id, record.Id);
            Assert.Equal("CopyBlast", record["lorretor_name"]);
            Assert.EndsWith(" Copied", (string)record["lorretor_value"]);
        }

        [Fact]
        public void CopyBlastWhoseContactsCannotBeLinkedFailsAndLeavesNoCopy()
        {
            JObject input = Example();
            input.Remove("relationships");
            var run = new StepRun(input);

            // Without the relationships, linking the contacts fails; the single account found
            // afterwards shows the copy was not kept.
            Assert.StartsWith("Failed: ", ValueOf(run.Execute()));
            Assert.Single(Accounts(run));
        }

        [Fact]
        public void CopyBlastWithoutContactsLeavesTheOutsideIdUncleared_AndAnUnknownAccountFails()
        {
            JObject input = Example();
            // Removing the parentcustomerid property from records[1] leaves no contact pointing at
            // the source, so the copy is made but its outside id is never touched.
            input["records"][1]["attributes"]["parentcustomerid"].Parent.Remove();
            var run = new StepRun(input);
            run.Execute();

            Entity copy = Accounts(run).Single(a => a.Id != SourceId);
            Assert.Equal("Blast Spring (Copy)", copy["name"]);
            Assert.False(copy.Contains("apm_salesforceid"));
            Assert.Null(run.Context.GetEntityById("contact", AdaId).GetAttributeValue<EntityReference>("parentcustomerid"));

            input = Example();
            // A random account id matches no record, so the run fails and no copy appears.
            input["query"]["conditions"][1]["values"][0] = "copyfromid=" + Guid.NewGuid();
            run = new StepRun(input);
            Assert.StartsWith("Failed: ", ValueOf(run.Execute()));
            Assert.Single(Accounts(run));
        }
    }
}
