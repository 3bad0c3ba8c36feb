using System;
using System.Collections.Generic;
using System.Linq;
using TelriNia.PowerMailChimp;
using TelriNia.PowerMailChimp.SL;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.List;
using Xunit;

namespace TelriNia.Tests
{
    /// <summary>
    /// The list and member jobs of the PowerMailChimp client against the MailChimp stand-in, over
    /// https through the proxy, from the seed (stubs/MailChimp/seed.json) and the earlier calls.
    /// </summary>
    [Collection("MailChimp stand-in")]
    public class PowerMailChimpListTests
    {
        const string Newsletter = "a1b2c3d4e5", Events = "f6e5d4c3b2";
        const string Anna = "anna.jansen@example.com", Ben = "ben.smit@example.com", Carla = "carla.visser@example.com";
        readonly PowerMailChimp.PowerMailChimp mc = new PowerMailChimp.PowerMailChimp(MailChimpStandIn.ApiKey);

        public PowerMailChimpListTests(MailChimpStandIn standIn)
        {
            standIn.Reset();
        }

        [Fact]
        public void ListsGivesEachListWithItsStats_FilteredAndPaged()
        {
            MCList lists = mc.Lists();

            Assert.Equal(2, lists.Total);
            Assert.Equal(new[] { "Newsletter", "Events" }, lists.Data.Select(d => d.Name));
            // Stats come as a one-item collection per list, and the six counts and five rates are
            // the seeded figures for Newsletter.
            Stats stats = lists.Data[0].Stats.Single();
            Assert.Equal(new[] { 2, 1, 1, 1, 2, 5 }, new[] { stats.Member_count, stats.Unsubscribe_count, stats.Member_count_since_send, stats.Grouping_count, stats.Group_count, stats.Merge_var_count });
            Assert.Equal(new[] { 12, 2, 4, 31, 8 }, new[] { stats.Avg_sub_rate, stats.Avg_unsub_rate, stats.Target_sub_rate, stats.Open_rate, stats.Click_rate });
            // The list_name filter narrows the result to the one matching list.
            Assert.Equal(Events, mc.Lists(new Dictionary<string, string> { { "list_name", "Events" } }).Data.Single().Id);

            // The last two arguments are start and limit: a null start with a limit of 1 gives the
            // first list, a start of 1 gives the second, and Total counts both either way.
            Assert.Equal("Newsletter", mc.Lists(new Dictionary<string, string>(), null, 1).Data.Single().Name);
            MCList second = mc.Lists(new Dictionary<string, string>(), 1, 1);
            Assert.Equal(2, second.Total);
            Assert.Equal("Events", second.Data.Single().Name);

            var unknownKey = new PowerMailChimp.PowerMailChimp("00000000000000000000000000000000-us2");
            Assert.Contains("Invalid MailChimp API Key", Assert.Throws<Exception>(() => unknownKey.Lists()).Message);
        }

        [Fact]
        public void ListGivesTheSubscribedMembersWithTheirMergeFields()
        {
            // List returns only the subscribed members and fills in the requested extra merge
            // field as a MergeTags entry keyed by its field name.
            List<MCUserInformation> members = mc.List(Newsletter, new List<string> { "PHONE_NUMBER" });

            Assert.Equal(new[] { Anna, Ben }, members.Select(m => m.EmailAddress));
            MCUserInformation anna = members[0];
            Assert.Equal(new[] { "Anna", "Jansen", "Jansen BV", "101", "Beta" }, new[] { anna.FirstName, anna.LastName, anna.OType, anna.OID, anna.MarketingGroups });
            Assert.Equal("+31 20 555 0101", anna.MergeTags.Single().Value);
            Assert.Equal("PHONE_NUMBER", anna.MergeTags.Single().Key.FieldName);

            // An unknown list id throws.
            Assert.Contains("Invalid MailChimp List ID", Assert.Throws<Exception>(() => mc.List("nosuchlist")).Message);
        }

        [Fact]
        public void ListMemberInfoGivesFoundMembersAndErrorsForOthers()
        {
            // Addresses are looked up individually: found ones go to Data and count in Success,
            // unknown ones go to ErrorsData and count in Errors.
            MemberInfo info = mc.ListMemberInfo(Newsletter, new[] { Anna, "nobody@example.com" });

            Assert.Equal(1, info.Success.Value);
            Assert.Equal(1, info.Errors.Value);
            Assert.Equal("nobody@example.com", info.ErrorsData.Single().Email);
            MemberInfoDataItem anna = info.Data.Single();
            Assert.Equal(new[] { Anna, "4c2a9e01b7", "192.0.2.11", "192.0.2.10", "nl", "subscribed", "Jansen BV" },
                new[] { anna.Email, anna.ID, anna.IP_Opt, anna.IP_Signup, anna.Language, anna.Status, anna.Merges["COMPANY_NAME"] });
            Assert.Equal(new DateTime(2013, 3, 10, 12, 0, 0), anna.Timestamp.Value);
            Assert.Equal(new DateTime(2013, 6, 1, 9, 30, 0), anna.InfoChanged.Value);
            Assert.Equal(52.37, anna.Geo.Latitudel);
            Assert.Equal(4.89, anna.Geo.Longitude);
            Assert.Equal("Customers", anna.StaticSegments.Single().Name);
            // A member without geo, client or segment data gets none of the member read before it.
            MemberInfoDataItem ben = mc.ListMemberInfo(Newsletter, new[] { Anna, Ben }).Data[1];
            Assert.Equal(new object[] { Ben, null, 0, 0 }, new object[] { ben.Email, ben.Geo, ben.Clients.Count, ben.StaticSegments.Count });

            Assert.Contains("Invalid MailChimp List ID", Assert.Throws<Exception>(() => mc.ListMemberInfo("nosuchlist", new[] { Anna })).Message);
        }

        [Fact]
        public void SubscribeAndUnsubscribeShowInListsForEmail()
        {
            // Batch entries are form keys indexed per member, and each entry needs an EMAIL key.
            var batch = new Dictionary<string, string>
            {
                { "batch[0][EMAIL]", "dana@example.com" }, { "batch[0][FNAME]", "Dana" },
                { "batch[1][EMAIL]", Anna }, { "batch[2][EMAIL]", "not-an-address" },
            };
            // Without the update option, an address already on the list counts as an error just
            // like a malformed one, so only the new address is added.
            BatchSubscribe added = mc.ListBatchSubscribe(Events, batch, false);
            Assert.Equal(new[] { 1, 0, 2 }, new[] { added.AddCount, added.UpdateCount, added.ErrorCount });
            Assert.Equal(new[] { Anna, "not-an-address" }, added.Errors.Select(e => e.Email));
            Assert.Equal(new[] { Events }, mc.ListsForEmail("dana@example.com"));

            // The fourth argument lets the same existing address be updated instead of refused.
            BatchSubscribe updated = mc.ListBatchSubscribe(Events, new Dictionary<string, string> { { "batch[0][EMAIL]", Anna }, { "batch[0][LNAME]", "de Jong" } }, false, true);
            Assert.Equal(new[] { 0, 1, 0 }, new[] { updated.AddCount, updated.UpdateCount, updated.ErrorCount });

            Assert.True(mc.ListUnsubscribe(Events, "dana@example.com"));
            Assert.Empty(mc.ListsForEmail("dana@example.com"));
            // The batch unsubscribe carries on past an address that is not subscribed and counts
            // it as an error.
            BatchUnsubscribe removed = mc.ListBatchUnsubscribe(Newsletter, new List<string> { Anna, Ben, Carla });
            Assert.Equal(new[] { 2, 1 }, new[] { removed.SuccessCount, removed.ErrorCount });
            Assert.Equal(Carla, removed.Errors.Single().Email);
            Assert.Equal(new[] { Events }, mc.ListsForEmail(Anna));
            // A single unsubscribe of an address that is no longer subscribed throws instead of
            // returning false.
            Assert.Contains("not subscribed", Assert.Throws<Exception>(() => mc.ListUnsubscribe(Newsletter, Ben)).Message);

            // An empty batch throws, and so does a blank address given to ListsForEmail.
            Assert.Contains("batch", Assert.Throws<Exception>(() => mc.ListBatchSubscribe(Events, new Dictionary<string, string>())).Message);
            Assert.Throws<Exception>(() => mc.ListsForEmail(" "));
        }

        [Fact]
        public void MergeVarsAreAddedUpdatedAndDeleted()
        {
            // A new merge var is appended after the three standard tags.
            Assert.True(mc.ListMergeVarAdd(Events, "CITY", "City"));
            Assert.Equal(new[] { "EMAIL", "FNAME", "LNAME", "CITY" }, mc.ListMergeVars(Events).Select(v => v.Tag));

            // The update changes the name through NewName while the tag stays CITY and keys later
            // lookups; these options leave the field not public.
            Assert.True(mc.ListMergeVarUpdate(Events, "CITY", new MergeVar_Options(Field_Type.text, false, false, true, "", null) { NewName = "Town" }));
            ListMergeVarsResults town = mc.ListMergeVars(Events).Single(v => v.Tag == "CITY");
            Assert.Equal("Town", town.Name);
            Assert.False(town.IsPublic);

            Assert.True(mc.ListMergeVarDel(Events, "CITY"));
            Assert.DoesNotContain("CITY", mc.ListMergeVars(Events).Select(v => v.Tag));
            // Adding a tag that already exists throws.
            Assert.Contains("already exists", Assert.Throws<Exception>(() => mc.ListMergeVarAdd(Events, "FNAME", "First")).Message);
        }

        [Fact]
        public void InterestGroupsAreAddedRenamedAndDeleted()
        {
            Assert.Empty(mc.ListInterestGroupings(Events));
            // The grouping add returns the new grouping's id, which the group add takes as a
            // string and the later calls take as an int.
            int id = mc.ListInterestGroupingAdd(Events, "Regions", GroupingType.Radio, new[] { "North", "South" });
            Assert.True(mc.ListInterestGroupAdd(Events, "East", id.ToString()));
            // The rename keeps the group's place, so after North is deleted the groups read South,
            // then West.
            Assert.True(mc.ListInterestGroupUpdate(Events, "East", "West", id));
            Assert.True(mc.ListInterestGroupDel(Events, "North", id));

            InterestGrouping regions = mc.ListInterestGroupings(Events).Single();
            Assert.Equal(new object[] { id, "Regions", GroupingType.Radio }, new object[] { regions.ID, regions.Name, regions.FormField });
            Assert.Equal(new[] { "South", "West" }, regions.Groups.Select(g => g.Name));
            InterestGrouping preRelease = mc.ListInterestGroupings(Newsletter).Single();
            Assert.Equal(GroupingType.Checkboxes, preRelease.FormField);
            // The subscriber count of each group comes from the interests of the seeded members.
            Assert.Equal(new[] { 2, 1 }, preRelease.Groups.Select(g => g.Subscribers));

            // Adding a group that already exists throws.
            Assert.Contains("already exists", Assert.Throws<Exception>(() => mc.ListInterestGroupAdd(Newsletter, "Beta")).Message);
        }

        [Fact]
        public void StaticSegmentGetsTheSubscribedMembers()
        {
            // The seed holds one static segment, so the new one gets id 2.
            int id = mc.ListStaticSegmentAdd(Newsletter, "Pilots");
            Assert.Equal(2, id);

            // The addresses are added in one batch with one result: subscribed ones count as
            // successes, and the others come back as errors with code 215 and their address
            // without failing the call.
            ListStaticSegmentAddMembersResults result = mc.ListStaticSegmentMembersAdd(Newsletter, id, new List<string> { Anna, Ben, Carla }).Single();
            Assert.Equal(2, result.Success);
            ListStaticSegmentAddMembersError error = result.Errors.Single();
            Assert.Equal(new[] { "215", Carla }, new[] { error.Code, error.Email });
            Assert.Contains("not subscribed", error.Msg);
            // The new segment then shows in member info next to the seeded one.
            Assert.Equal(new[] { "Customers", "Pilots" }, mc.ListMemberInfo(Newsletter, new[] { Anna }).Data.Single().StaticSegments.Select(s => s.Name));

            // An empty address list throws.
            Assert.Contains("batch", Assert.Throws<Exception>(() => mc.ListStaticSegmentMembersAdd(Newsletter, id, new List<string>())).Message);
        }
    }
}
