using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CrmHost;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json.Linq;
using TelriNia.PowerMailChimp;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign;
using static TelriNia.PowerMailChimp.Types.Campaign.Content;
using static TelriNia.PowerMailChimp.Types.Campaign.ReportData;
using static TelriNia.PowerMailChimp.Types.Campaign.Stats;
using Xunit;

namespace TelriNia.Tests
{
    /// <summary>
    /// The campaign, sending, report, template, folder and account jobs of the PowerMailChimp
    /// client against the MailChimp stand-in, from the seed's sent campaign (Spring) and draft
    /// (Summer) and the earlier calls.
    /// </summary>
    [Collection("MailChimp stand-in")]
    public class PowerMailChimpCampaignTests
    {
        /// <summary>
        /// Campaign and list ids from the seed; Summer is internal so VerifyListsTests can read the
        /// same draft campaign.
        /// </summary>
        internal const string Spring = "3c2b1a0f9e", Summer = "7d6c5b4a3f", Newsletter = "a1b2c3d4e5";
        const string Anna = "anna.jansen@example.com", Ben = "ben.smit@example.com", Carla = "carla.visser@example.com", Dirk = "dirk.bakker@example.com";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own client.
        /// </summary>
        readonly PowerMailChimp.PowerMailChimp mc = new PowerMailChimp.PowerMailChimp(MailChimpStandIn.ApiKey);

        public PowerMailChimpCampaignTests(MailChimpStandIn standIn)
        {
            // Resetting before any test body lets each test assume the seed state; without it,
            // campaigns created, sent or deleted by one test would change the totals and statuses
            // another test asserts.
            standIn.Reset();
        }

        [Fact]
        public void CampaignsAreListedByIdFilterAndPage()
        {
            // The unfiltered call gives both seeded campaigns in seed order, and the status filter
            // "save" narrows them to the draft.
            CampaignList all = mc.Campaigns();
            Assert.Equal(2, all.Total);
            Assert.Equal(new[] { "Spring news", "Summer preview" }, all.Data.Select(d => d.Title));
            Assert.Equal(Summer, mc.Campaigns(new Dictionary<string, string> { { "filters[status]", "save" } }).Data.Single().Id);

            // Passing an id returns a one-item list read with Single, so the test fails if the id
            // matches no campaign or several.
            CampaignsDataItem spring = mc.Campaigns(Spring).Data.Single();
            Assert.Equal(Status.Sent, spring.Status);
            Assert.Equal(new DateTime(2013, 4, 10, 9, 0, 0), spring.SendTime.Value);
            // The window from 08:00 to 13:00 on the send day contains the sent campaign's 09:00
            // send time and leaves out the unsent draft, so exactly one campaign matches.
            var window = new Filter { SendtimeStart = new DateTime(2013, 4, 10, 8, 0, 0), SendtimeEnd = new DateTime(2013, 4, 10, 13, 0, 0) };
            Assert.Equal(Spring, mc.Campaigns(window).Data.Single().ID);
            // Page 1 with a limit of 1 gives the second campaign while Total still counts both, so
            // paging does not reduce the total.
            Campaigns page = mc.Campaigns(new Filter(), 1, 1);
            Assert.Equal(2, page.Total);
            Assert.Equal("Summer preview", page.Data.Single().Title);

            var unknownKey = new PowerMailChimp.PowerMailChimp("00000000000000000000000000000000-us2");
            Assert.Contains("Invalid MailChimp API Key", Assert.Throws<Exception>(() => unknownKey.Campaigns(new Filter())).Message);
        }

        [Fact]
        public void CampaignIsCreatedWithItsSegmentUpdatedAndDeleted()
        {
            // FolderID 1 is the seeded campaign folder that the folder test reads back.
            var options = new Options(Newsletter, "Autumn", "news@telrinia.example", "TelriNia", "*|FNAME|*") { FolderID = 1 };
            var segment = new SegmentOptions(Match.AND, new List<SegmentCondition> { new SegmentCondition("FNAME", "eq", "Ben") });
            // CampaignCreate returns the raw JSON response, so the new id is parsed out of it.
            string id = (string)JObject.Parse(mc.CampaignCreate(Campaign.Type.Regular, options, new Html { HTML = "<p>Autumn</p>" }, segment))["id"];
            CampaignsDataItem created = mc.Campaigns(id).Data.Single();
            Assert.Equal(Status.Save, created.Status);
            SegmentCondition condition = created.SegmentOpts.Conditions.Single();
            // The field comes back with a "merge" prefix, so a condition read back does not equal
            // the one sent.
            Assert.Equal(new[] { "mergeFNAME", "eq", "Ben" }, new[] { condition.Field, condition.Op, condition.ValueList.Single() });
            Assert.Equal(Match.AND, created.SegmentOpts.Match);
            // Members in both interest groups (Ben only): the match mode is sent, and read back with each one-value condition.
            var both = new List<SegmentCondition> { new SegmentCondition("1", "interests", "Beta"), new SegmentCondition("1", "interests", "Pilot") };
            // Updating segment_opts takes a dictionary keyed by match mode rather than a
            // SegmentOptions, and the update answers with the string "true".
            Assert.Equal("true", mc.CampaignUpdate(id, "segment_opts", new Dictionary<Match, List<SegmentCondition>> { { Match.AND, both } }));
            SegmentOptions read = mc.Campaigns(new Filter { CampaignID = id }).Data.Single().SegmentOpts;
            Assert.Equal(new object[] { Match.AND, "Beta", "Pilot" }, new object[] { read.Match, read.Conditions[0].ValueList.Single(), read.Conditions[1].ValueList.Single() });

            Assert.Equal("true", mc.CampaignUpdate(id, "title", "Autumn news"));
            Assert.Equal("true", mc.CampaignUpdate(id, "tracking", new Dictionary<string, bool> { { "opens", true } }));
            Assert.Equal("true", mc.CampaignUpdate(id, "content", new Base { Text = "Autumn" }));
            // A value of a type the update does not handle is answered with a message string,
            // whereas an unknown option name throws.
            Assert.Equal("Type not supported.", mc.CampaignUpdate(id, "title", DateTime.Now));
            Assert.Contains("Invalid option name", Assert.Throws<Exception>(() => mc.CampaignUpdate(id, "colour", "red")).Message);
            Assert.Equal("Autumn news", mc.Campaigns(id).Data.Single().Title);

            // An AB split on the subject needs both subjects, and the create's response names the
            // absplit type.
            var split = new TypeOptions { SplitTest = SegmentOption.Subject, SubjectA = "Autumn", SubjectB = "Fall" };
            Assert.Contains("\"absplit\"", mc.CampaignCreate(Campaign.Type.ABSplit, options, new Base { Text = "Autumn" }, null, split));
            // Clearing the second subject makes the create throw with a message naming subject_b.
            split.SubjectB = null;
            Assert.Contains("subject_b", Assert.Throws<Exception>(() => mc.CampaignCreate(Campaign.Type.ABSplit, options, new Base { Text = "Autumn" }, null, split)).Message);

            // Sending uses the interest-group segment set above, so its one recipient, who has
            // opened nothing, is the only address reported as not opened.
            Assert.True(mc.CampaignSendNow(id).Success);
            Assert.Equal(new[] { Ben }, mc.CampaignNotOpenedAIM(id).Data);
            // After deletion the id lists nothing, and a second delete throws instead of returning
            // false.
            Assert.True(mc.CampaignDelete(id));
            Assert.Empty(mc.Campaigns(id).Data);
            Assert.Contains("Invalid Campaign ID", Assert.Throws<Exception>(() => mc.CampaignDelete(id)).Message);
        }

        [Fact]
        public void CampaignIsTestedScheduledUnscheduledAndSentOnce()
        {
            // A test send needs at least one address; an empty list throws with test_emails in the
            // message.
            Assert.True(mc.CampaignSendTest(Summer, new List<string> { Anna }));
            Assert.Contains("test_emails", Assert.Throws<Exception>(() => mc.CampaignSendTest(Summer, new List<string>())).Message);

            // Schedule times are passed as UTC strings in this format; a past time is answered
            // with a result whose message mentions the future, not with an exception.
            string tomorrow = DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.Contains("future", mc.CampaignSchedule(Summer, "2013-01-01 00:00:00", null).Message);
            Assert.True(mc.CampaignSchedule(Summer, tomorrow, null).Success);
            Assert.Equal(Status.Schedule, mc.Campaigns(Summer).Data.Single().Status);
            // Unscheduling turns the campaign back into a draft; a second unschedule gives an
            // unsuccessful result rather than an exception.
            Assert.True(mc.CampaignUnSchedule(Summer).Success);
            CampaignResult notScheduled = mc.CampaignUnSchedule(Summer);
            Assert.False(notScheduled.Success);
            Assert.Contains("not scheduled", notScheduled.Message);

            // Sending the draft, which has no segment in the seed, reaches its list's two
            // subscribed members; a fresh send has no clicks yet.
            Assert.True(mc.CampaignSendNow(Summer).Success);
            Assert.Equal(Status.Sent, mc.Campaigns(Summer).Data.Single().Status);
            Assert.Equal(new[] { Anna, Ben }, mc.CampaignMembers(Summer).Data.Select(m => m.Email));
            Assert.Empty(mc.CampaignClickStats(Summer));
            // A campaign that has already been sent cannot be sent again, and the call reports the
            // failure instead of throwing.
            Assert.False(mc.CampaignSendNow(Summer).Success);
        }

        [Fact]
        public void ReportsAreComputedFromTheRecipientsAndTheirActivity()
        {
            // CampaignStats reads one of its keys through the hidden string table, which gives null.
            Assert.Equal("expression", Assert.Throws<ArgumentNullException>(() => mc.CampaignStats(Spring)).ParamName);
            // Of the sent campaign's three recipients, one unsubscribed with NoSignup as the
            // reason and one bounced.
            UnsubscribesDataItem unsubscribe = mc.CampaignUnsubscribes(Spring).Data.Single();
            Assert.Equal(Carla, unsubscribe.Email);
            Assert.Equal(UnsubscribeReason.NoSignup, unsubscribe.Reason.Value);
            Assert.Equal(Dirk, mc.CampaignBounceMessages(Spring).Data.Single().Email);
            // Bounces before the given date are left out, so a date after the send gives an empty
            // list.
            Assert.Empty(mc.CampaignBounceMessages(Spring, new DateTime(2013, 5, 1)).Data);
            // Click stats are keyed by URL; two clicks from two different members make both Clicks
            // and Unique equal 2.
            ClickStats spring = mc.CampaignClickStats(Spring)["http://telrinia.example/spring"];
            Assert.Equal(new[] { 2, 2 }, new[] { spring.Clicks, spring.Unique });
            Assert.Equal("spam button", mc.CampaignAbuseReports(Spring).AbuseReport.Single().Type);
            Assert.Equal(3, mc.CampaignMembers(Spring).Total);
            // The status argument filters the recipients, and "hard" keeps only the hard bounce.
            MembersDataItem hard = mc.CampaignMembers(Spring, "hard").Data.Single();
            Assert.Equal(new object[] { Dirk, SendStatus.Hard }, new object[] { hard.Email, hard.Status });

            // Open counts are kept per member, here one member with two opens and one with a
            // single open, while the bounced member is the only one not opened.
            Assert.Equal(new[] { Anna + " 2", Carla + " 1" }, mc.CampaignOpenedAIM(Spring).Data.Select(o => o.Email + " " + o.OpenCount));
            Assert.Equal(new[] { Dirk }, mc.CampaignNotOpenedAIM(Spring).Data);
            Assert.Equal(new[] { Anna, Carla }, mc.CampaignClickDetailAIM(Spring, "http://telrinia.example/spring").Data.Select(d => d.Email));
            // Total counts all three recipients, and a member with no activity still has an entry,
            // which is empty rather than missing.
            EmailStatsAIMAll activity = mc.CampaignEmailStatsAIMAll(Spring);
            Assert.Equal(3, activity.Total);
            // Each member's actions come in order, here two open-then-click pairs.
            Assert.Equal(new[] { ActionType.Open, ActionType.Click, ActionType.Open, ActionType.Click }, activity.Data[Anna].Select(a => a.Action));
            Assert.Empty(activity.Data[Dirk]);
            // Reports exist only for sent campaigns, so asking for the draft's unsubscribes
            // throws.
            Assert.Contains("not available", Assert.Throws<Exception>(() => mc.CampaignUnsubscribes(Summer)).Message);
        }

        [Fact]
        public void TemplatesAreListedByTypeAndFilterAndReadBySection()
        {
            // With no options, only the user templates are filled in.
            Assert.Equal(new[] { "TelriNia house style" }, mc.TemplatesList().UserTemplates.Select(t => t.Name));
            // Asking for all three kinds gives 1 user template, 2 gallery templates and 1 base
            // template.
            TemplateListResult all = mc.TemplatesList(new Template_Types_Options(true, true, true));
            Assert.Equal(new[] { 1, 2, 1 }, new[] { all.UserTemplates.Count, all.GalleryTemplates.Count, all.BaseTemplates.Count });
            Assert.Equal("Conference", mc.TemplatesList(new Template_Types_Options(false, true, false), new TemplateFilters { Category = "Events" }).GalleryTemplates.Single().Name);
            // The inactive-only filter leaves the one inactive user template, 102.
            Assert.Equal(102, mc.TemplatesList(new TemplateFilters { InactiveOnly = true }).UserTemplates.Single().TemplateID);
            // ListTemplateResults flattens the result into a single list, and with these inactive
            // options both ids 101 and 102 appear, in that order.
            Assert.Equal(new[] { 101, 102 }, mc.ListTemplateResults(new Template_Types_Options(), "", new Template_Inactives_Options(true, false)).Select(t => t.Id));

            // Info must be requested with the template's own type; the default options for 101
            // throw an invalid template id.
            TemplateInfo info = mc.GetTemplateInfo(101, new Template_Info_Types_Options(InfoTypes.User));
            Assert.Equal(new[] { "header", "main", "footer" }, info.Sections);
            Assert.Equal("<p>Your news here</p>", info.DefaultContent["main"]);
            // The preview has the mc:edit markers taken out, while Sections and DefaultContent
            // still give the editable parts by name.
            Assert.DoesNotContain("mc:edit", info.Preview);
            Assert.Contains("Invalid template id", Assert.Throws<Exception>(() => mc.GetTemplateInfo(101, new Template_Info_Types_Options())).Message);
        }

        [Fact]
        public void FoldersCountTheirItems_AndAccountDetailsAreRead()
        {
            // The seeded campaign folder counts both campaigns, and the template folder holds two
            // templates.
            FolderListResult folder = mc.FoldersList(Folder.Type.Campaign).Single();
            Assert.Equal(new object[] { 1, "Newsletters 2013", "campaign", 2 }, new object[] { folder.FolderId, folder.FolderName, folder.FolderType, folder.FolderItemCount });
            Assert.Equal(2, mc.FoldersList(Folder.Type.Template).Single().FolderItemCount);

            // Account details come from the key's account; a client with another key throws, as it
            // does for the campaign list.
            Helper.AccountDetails account = mc.GetAccountDetails();
            Assert.Equal("7a1c3e5f9b", account.UserID);
            Assert.True(account.IsApproved);
            Assert.False(account.IsTrial);
            var unknownKey = new PowerMailChimp.PowerMailChimp("00000000000000000000000000000000-us2");
            Assert.Contains("Invalid MailChimp API Key", Assert.Throws<Exception>(() => unknownKey.GetAccountDetails()).Message);
        }
    }

    /// <summary>
    /// VerifyLists, run through CrmHost on its example file, against the MailChimp stand-in.
    /// </summary>
    [Collection("MailChimp stand-in")]
    public class VerifyListsTests
    {
        readonly PowerMailChimp.PowerMailChimp mc = new PowerMailChimp.PowerMailChimp(MailChimpStandIn.ApiKey);

        public VerifyListsTests(MailChimpStandIn standIn)
        {
            standIn.Reset();
        }

        /// <summary>
        /// Each call reads the example afresh, so a test can change its records without touching
        /// the file or the other tests.
        /// </summary>
        static JObject Example()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "examples", "verifylists.json")));
        }

        static string Run(JObject input)
        {
            // StepRun executes the step on the input, and the step answers with one entity whose
            // lorretor_value attribute holds the outcome.
            return new StepRun(input).Execute().Entities.Single().GetAttributeValue<string>("lorretor_value");
        }

        [Fact]
        public void SegmentOfTheCampaignIsSetFromTheCrmCampaignsMembers()
        {
            // An empty value means the step went through, so the draft's segment is read back
            // afterwards.
            Assert.Equal("", Run(Example()));

            SegmentCondition condition = mc.Campaigns(PowerMailChimpCampaignTests.Summer).Data.Single().SegmentOpts.Conditions.Single();
            // The step writes a single interests condition whose value joins both group names with
            // " or " in no fixed order, hence the split and the sort.
            Assert.Equal(new[] { "interests-1", "interests" }, new[] { condition.Field, condition.Op });
            Assert.Equal(new[] { "Beta", "Pilot" }, condition.ValueList.Single().Split(" or ").OrderBy(v => v));
        }

        [Fact]
        public void StopsWithoutMembersOrWithoutAnApiKey()
        {
            JObject input = Example();
            // ToList takes all the matches before Remove runs, because removing tokens while
            // enumerating the live array would change it under the loop.
            foreach (JToken member in input["records"].Where(r => (string)r["entity"] == "dalvadex_campaignmember").ToList())
                member.Remove();
            // Without members the list id, taken from the last member, is empty.
            Assert.Equal("Process Failed: Invalid MailChimp List ID: ", Run(input));

            input = Example();
            // The first record carries the API key; without it the step stops before touching the
            // campaign, which keeps no segment.
            input["records"][0].Remove();
            Assert.Equal("Valid API Key expected", Run(input));
            Assert.Null(mc.Campaigns(PowerMailChimpCampaignTests.Summer).Data.Single().SegmentOpts);
        }
    }
}
