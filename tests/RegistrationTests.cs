/*
 * Runs the registration handler through CrmHost's StepRun on example query inputs, with the
 * licensing service behind the proxy refusing every registration. A query the handler takes comes
 * back as one telrinia_hoekenpannetje record whose telrinia_poname is the handler's message token
 * and whose telrinia_povalu holds the error text, and ErrorOf checks that shape. Queries the
 * handler does not take pass through to the records in the input unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using CrmHost;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json.Linq;
using TelriNia.Xrm.PowerPack;
using TelriNia.Xrm.PowerPack.Service;
using Xunit;

namespace TelriNia.Tests
{
    /// <summary>
    /// The licence registration relay of 011 (Registration), run through CrmHost on its example
    /// files, with the licensing service stand-in behind the proxy: every registration is refused.
    /// </summary>
    [Collection("MailChimp stand-in")]
    public class RegistrationTests
    {
        static JObject Example(string job)
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "examples", "registration-" + job + ".json")));
        }

        static JToken Value(JObject input)
        {
            // The first value of the second condition, which is the data the handler reads.
            return input["query"]["conditions"][1]["values"][0];
        }

        /// <summary>The one record the relay answers with; it must be the error record.</summary>
        static string ErrorOf(JObject input)
        {
            Entity record = new StepRun(input).Execute().Entities.Single();
            Assert.Equal("telrinia_hoekenpannetje", record.LogicalName);
            Assert.Equal(RegistrationHandler.PLUGIN_MESSAGE_TOKEN, record["telrinia_poname"]);
            return (string)record["telrinia_povalu"];
        }

        [Fact]
        public void LookUpReachesTheLicensingServiceAndReturnsItsRefusal()
        {
            Assert.StartsWith("Registration is refused (Retrieve)", ErrorOf(Example("retrieve")));
        }

        [Fact]
        public void SaveReachesTheLicensingServiceAndReturnsItsRefusal()
        {
            Assert.StartsWith("Registration is refused (Save)", ErrorOf(Example("save")));
        }

        [Fact]
        public void ValueNotBase64OrTooShortGivesTheErrorRecord()
        {
            Assert.StartsWith("The input is not a valid Base-64 string", ErrorOf(Example("badvalue")));

            JObject input = Example("badvalue");
            // A value that is valid base-64 but too short fails later, with a message naming
            // startIndex.
            Value(input).Replace("0");
            Assert.Contains("startIndex", ErrorOf(input));
        }

        [Fact]
        public void QueryWithoutTheDataCondition_OtherEntity_OrOtherPrefixIsLeftUntouched()
        {
            JObject input = Example("retrieve");
            var id = Guid.NewGuid();
            // When the handler leaves the query alone, the input's own record answers it, so a
            // pass-through shows up as that record with its own id and name.
            input["records"] = JArray.FromObject(new[] { new { entity = "telrinia_hoekenpannetje", id,
                attributes = new { telrinia_poname = "telrinia_settings", telrinia_povalu = (string)Value(input) } } });
            JObject withoutData = (JObject)input.DeepClone();
            ((JArray)withoutData["query"]["conditions"]).RemoveAt(0);
            Entity record = new StepRun(withoutData).Execute().Entities.Single();
            Assert.Equal(id, record.Id);
            Assert.Equal("telrinia_settings", record["telrinia_poname"]);

            JObject otherEntity = (JObject)input.DeepClone();
            // On another entity, the query finds no records at all.
            otherEntity["query"]["entity"] = "account";
            Assert.Empty(new StepRun(otherEntity).Execute().Entities);

            // Changing the value's two-character prefix makes the handler leave the query alone,
            // so no record matches it.
            Value(input).Replace("2:" + ((string)Value(input)).Substring(2));
            Assert.Empty(new StepRun(input).Execute().Entities);
        }

        [Fact]
        public void DataWithoutAStatusReadsAsNotRegistered()
        {
            // A Data with only a Name; the missing Status element leaves the default, which is
            // read as NotRegistered.
            string xml = "<Data xmlns=\"http://schemas.datacontract.org/2004/07/TelriNia.Xrm.PowerPack.Service\"><Name>PowerMailchimpConfiguration</Name></Data>";
            var data = (Data)new DataContractSerializer(typeof(Data)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

            Assert.Equal(RegistrationStatus.NotRegistered, data.Status);
        }
    }
}
