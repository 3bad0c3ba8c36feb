/*
 * Pushes the members of a CRM campaign into the segment of a remote mail campaign through the
 * PowerMailChimp client. Execute parses "key=value" pairs separated by '|' and reads an API key
 * from the settings entity. It then collects the campaign's contacts and the grouping ID stored on
 * them, finds the "PreRelease" interest grouping under that ID, and replaces the remote campaign's
 * segment options with one OR-matched interests condition. An empty string means success; any
 * other text is a message, and any exception becomes "Process Failed: " plus its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using TelriNia.Xrm.Common;
using TelriNia.PowerMailChimp;
using TelriNia.PowerMailChimp.Types;
using static TelriNia.PowerMailChimp.Types.Campaign;

namespace TelriNia.Xrm.PowerPack.LORRETOR.ExtensionPlugin.VerifyBlastMarketingLists
{
	public class VerifyLists : POExtension
	{
		public VerifyLists()
			: base()
		{

		}
		public override string Execute(string strParams, IServiceProvider context, IOrganizationService service)
		{
			try
			{
				if (String.IsNullOrWhiteSpace(strParams))
				{
					throw new POExtensionException("No parameters found. Please enter a valid JSON parameter string in the URL to continue.");
				}

				// Input like "campaignID=c1|listID=<guid>" gives two keys. A piece with no '='
				// throws IndexOutOfRangeException and a repeated key makes ToDictionary throw;
				// both reach the general catch. For "a=b=c" the value is "b", so text after a
				// second '=' is dropped.
				var parameters = strParams.Split('|').Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);

				// A missing campaignID or listID key throws KeyNotFoundException, which is
				// reported as a failure.
				var campaignID = parameters["campaignID"].ToString();

				// Here success is true when the ID is blank, so this early return fires on missing
				// input.
				var success = String.IsNullOrWhiteSpace(campaignID);
				if (success)
					return "Valid campaign ID expected.";

				// listID must parse as a Guid, or the constructor throws FormatException. It picks
				// the CRM campaign whose members are read, while campaignID names the remote
				// campaign.
				var listID = new Guid(parameters["listID"].ToString());

				string apiKey = GetAPIKey(service);
				success = String.IsNullOrWhiteSpace(apiKey);
				if (success)
					return "Valid API Key expected";

				var categoryID = string.Empty;
				var lorretor = new PowerMailChimp.PowerMailChimp(apiKey, "https");

				// categoryID is filled by reference from the member rows and has to be set before
				// VerifyCategory uses it.
				var memberGUIDs = GetMemberGuidsFromCampaign(listID, ref categoryID, service);

				var interestGroup = VerifyCategory(categoryID, lorretor);
				// With no "PreRelease" grouping, group falls back to 0 and the update still runs
				// with "0" as the condition field.
				int group = interestGroup?.ID ?? 0;


				// The member count is only checked after the grouping lookup, so the remote call
				// in VerifyCategory happens even for a campaign with no members.
				success = memberGUIDs.Count >= 1;
				if (!success)
					return "Expected at least one contact guid.";

				UpdateMailChimpCampaign(memberGUIDs, group, campaignID, lorretor);

				return string.Empty;
			}
			catch (POExtensionException ex)
			{
				return "Process Failed: " + ex.Message;
			}
			catch (Exception ex)
			{
				return "Process Failed: " + ex.Message;
			}
		}

		/// <summary>
		/// The stored key is lowercased before it is returned.
		/// </summary>
		private string GetAPIKey(IOrganizationService service)
		{
			string apiKey = string.Empty;
			var apiKeyQuery = new QueryExpression();
			apiKeyQuery.EntityName = "lorretor_settings";
			apiKeyQuery.ColumnSet.AddColumns("lorretor_name", "lorretor_apikey");
			apiKeyQuery.Criteria.AddCondition(new ConditionExpression
			{
				Operator = ConditionOperator.Equal,
				AttributeName = "lorretor_name",
				Values = { "TelriNia" }
			});
			var keyResult = service.RetrieveMultiple(apiKeyQuery);
			// Only the first settings row named "TelriNia" is read. With no row, or no key column,
			// an empty string comes back and Execute stops with a message.
			if (keyResult != null && keyResult.Entities.Count > 0)
			{
				var keyEntity = keyResult[0];
				if (keyEntity.Contains("lorretor_apikey"))
					apiKey = keyEntity.Attributes["lorretor_apikey"].ToString().ToLower();
			}

			return apiKey;
		}

		/// <summary>
		/// Reads the first campaign entry and returns null when either its segment options or their
		/// condition list is absent.
		/// </summary>
		private List<SegmentCondition> GetConditionsFromCampaign(string campaignID, PowerMailChimp.PowerMailChimp lorretor)
		{
			Campaigns campaign = lorretor.Campaigns(campaignID);

			if (campaign.Data[0].SegmentOpts == null)
				return null;

			if (campaign.Data[0].SegmentOpts.Conditions == null)
				return null;

			return campaign.Data[0].SegmentOpts.Conditions;
		}

		private Dictionary<Guid, string> GetMemberGuidsFromCampaign(Guid campaignGuid, ref string categoryID, IOrganizationService service)
		{
			// This selects contacts that have an email address and are joined through
			// dalvadex_campaignmember to the given campaign guid.
			var contactQuery = new QueryExpression();
			contactQuery.EntityName = "contact";
			contactQuery.ColumnSet.AddColumns("contactid", "dalvadex_campaignid", "dalvadex_groupingid");
			var linkedEntity = new LinkEntity();
			linkedEntity.LinkFromEntityName = "contact";
			linkedEntity.LinkFromAttributeName = "contactid";
			linkedEntity.LinkToEntityName = "dalvadex_campaignmember";
			linkedEntity.LinkToAttributeName = "contactid";


			var linkCriteria = new ConditionExpression();
			linkCriteria.AttributeName = "dalvadex_campaignid";
			linkCriteria.Operator = ConditionOperator.Equal;
			linkCriteria.Values.Add(campaignGuid);

			var conditionExpression = new ConditionExpression();
			conditionExpression.Operator = ConditionOperator.NotNull;
			conditionExpression.AttributeName = "emailaddress1";

			var linkFilter = new FilterExpression();
			linkFilter.FilterOperator = LogicalOperator.And;
			linkFilter.Conditions.Add(linkCriteria);

			linkedEntity.LinkCriteria = linkFilter;
			contactQuery.LinkEntities.Add(linkedEntity);

			var filter = new FilterExpression();
			filter.FilterOperator = LogicalOperator.And;
			filter.Conditions.Add(conditionExpression);
			contactQuery.Criteria = filter;
			var results = service.RetrieveMultiple(contactQuery);
			var guids = new Dictionary<Guid, string>();

			// Each row overwrites categoryID, so the value from the last row returned wins, and it
			// is null if that row lacks the column. A contact returned twice makes Dictionary.Add
			// throw.
			foreach (var entity in results.Entities)
			{
				categoryID = entity.GetAttributeValue<string>("dalvadex_groupingid");
				var guid = entity.GetAttributeValue<Guid>("contactid");
				var campaignID = entity.GetAttributeValue<string>("dalvadex_campaignid");
				guids.Add(guid, campaignID);
			}
			return guids;
		}

		private InterestGrouping VerifyCategory(string categoryID, PowerMailChimp.PowerMailChimp lorretor)
		{

			List<InterestGrouping> groups = lorretor.ListInterestGroupings(categoryID);
			// The name match is exact and case-sensitive, and Find returns null when no grouping
			// has that name.
			return groups.Find(x => x.Name.Equals("PreRelease"));
		}



		private void UpdateMailChimpCampaign(Dictionary<Guid, string> guidList, int group, string campaignID, PowerMailChimp.PowerMailChimp lorretor)
		{
			var conditions = new List<SegmentCondition>();

			string contactArray = "";

			// Values are trimmed and joined in dictionary order. For example, "A" and " B " become
			// "A or B".
			foreach (var guid in guidList)
			{
				if (!String.IsNullOrWhiteSpace(contactArray))
					contactArray = contactArray + " or " + guid.Value.Trim();
				else
					contactArray = guid.Value.Trim();
			}

			conditions.Add(new SegmentCondition(group.ToString(), "interests", contactArray));

			var segOptionsDict = new Dictionary<Match, List<SegmentCondition>>();
			// The whole segment is replaced by this single OR entry, which holds one condition.
			segOptionsDict.Add(Match.OR, conditions);

			lorretor.CampaignUpdate(campaignID, "segment_opts", segOptionsDict);
		}

		/// <summary>
		/// Checks that each member's value names a group in the grouping and that every condition
		/// lists that group's bit. Members with no matching group are skipped.
		/// </summary>
		private bool VerifySegmentConditions(Dictionary<Guid, string> guidList, InterestGrouping grouping, List<SegmentCondition> conditions)
		{
			var bits = new List<string>();
			bool success = true;
			int count = 0;

			foreach (var pair in guidList)
			{
				var matchedGroup = grouping.Groups.FirstOrDefault(x => x.Name.Equals(pair.Value));
				if (matchedGroup == null)
					continue;

				bits.Add(matchedGroup.Bit);

				foreach (var condition in conditions)
				{
					// count keeps only the value count of the last condition for the last member
					// checked.
					count = condition.ValueList.Count();
					success = condition.ValueList.Any(x => x.Equals(matchedGroup.Bit));
					if (!success)
						break;
				}

				if (!success)
					break;
			}

			// For example, two members with a final condition listing three bits gives count 3, so
			// the result is false even when every bit matched.
			if (count != guidList.Count)
				success = false;

			return success;
		}

	}

}
