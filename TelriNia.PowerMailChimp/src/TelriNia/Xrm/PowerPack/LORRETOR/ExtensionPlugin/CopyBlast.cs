/*
 * Copies an account and links the source account's contacts to the copy. Execute reads the source
 * id from the pipe-delimited parameters and retrieves that account with all columns. CreateTarget
 * strips identity, owner, audit and process fields from it and saves it as a new account, and
 * CopyRelationShips then associates the contacts. If linking throws, the new account is deleted;
 * if contacts were linked and either apm_numberfield or apm_datefield holds text, SetSFDC blanks
 * apm_salesforceid on the copy. Each outcome comes back as a returned string instead of an
 * exception.
 */
namespace TelriNia.Xrm.PowerPack.LORRETOR.ExtensionPlugin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TelriNia.Xrm.Common;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Query;

    public class CopyBlast : POExtension
    {
        #region Overrides of POExtension

        /// <summary>
        /// Pipe delimited key=value parameters for Plugin.
        /// Holds the *ID* of the record to copy from.
        /// </summary>
        public override string Execute(string strParams, IServiceProvider context, IOrganizationService service)
        {
            try
            {
                // Null, empty or whitespace input is reported as "Failed: no Parameters".
                if (String.IsNullOrWhiteSpace(strParams))
                    throw new POExtensionException("no Parameters");

                // Parse Params
                var parameters = strParams.Split('|').Select(c => c.Split('=')).ToDictionary(c => c[0], c => c[1]);
                // For "copyfromid=<guid>|x=y" the dictionary holds two entries. A pair without
                // '=', a repeated key, a missing copyfromid or a malformed guid throws, and the
                // generic catch below turns that into a "Failed: " message.
                var sourceId = new Guid(parameters["copyfromid"].ToString());

                // get source entity
                var source = service.Retrieve("account", sourceId, new ColumnSet(true));
                var useNumberField = true;
                // useNumberField stays true unless both text fields are blank, so one filled field
                // is enough.
                if (string.IsNullOrWhiteSpace(source.GetAttributeValue<string>("apm_numberfield")) &&
                    string.IsNullOrWhiteSpace(source.GetAttributeValue<string>("apm_datefield")))
                    useNumberField = false;

                // CreateTarget changes the retrieved entity in place, but its LogicalName is left
                // intact for the result message.
                var targetId = CreateTarget(source, service);
                bool linked;
                try
                {
                    linked = CopyRelationShips(sourceId, targetId, service);
                }
                catch
                {
                    // A copy whose contacts could not be linked is not left saved.
                    service.Delete("account", targetId);
                    // Rethrowing sends the original error to the outer catch, so the caller still
                    // receives a "Failed: " string. If Delete itself throws, that error is
                    // reported instead.
                    throw;
                }
                // The outside-system ID is cleared only when contacts were linked and at least
                // one of the two fields holds data.
                if (linked && useNumberField)
                    SetSFDC(targetId, service);

                // A successful run returns, for example, "Entity: account ID: <new guid> Copied".
                return "Entity: " + source.LogicalName + " ID: " + targetId + " Copied";
            }
            catch (POExtensionException exp)
            {
                return "Failed: " + exp.Message;
            }
            catch (Exception ex)
            {
                return "Failed: " + ex.Message;
            }
        }

        #endregion
    

        #region private methods
        /// <summary>
        /// Removing a key that is not present is harmless, so accounts lacking some of these fields
        /// still copy. A null name or account number becomes just " (Copy)", while "Alpha" becomes
        /// "Alpha (Copy)".
        /// </summary>
        private Guid CreateTarget(Entity source, IOrganizationService service)
        {
            source.Id = new Guid();
            source.Attributes.Remove(source.LogicalName + "id");
            source.Attributes["name"] = source.GetAttributeValue<string>("name") + " (Copy)";
            source.Attributes["accountnumber"] = source.GetAttributeValue<string>("accountnumber") + " (Copy)";
            source.Attributes.Remove("apm_salesforceid");
            source.Attributes.Remove("owningbusinessunit");
            source.Attributes.Remove("owneridtype");
            source.Attributes.Remove("owninguser");
            source.Attributes.Remove("owningteam");
            source.Attributes.Remove("ownerid");
            source.Attributes.Remove("createdon");
            source.Attributes.Remove("createdby");
            source.Attributes.Remove("modifiedon");
            source.Attributes.Remove("modifiedby");
            source.Attributes.Remove("modifiedonbehalfby");
            source.Attributes.Remove("accountid");
            source.Attributes.Remove("modifiedonbehalfby");
            source.Attributes.Remove("createdonbehalfby");
            source.Attributes.Remove("processid");
            source.Attributes.Remove("stageid");


            // Create returns the id of the new record, which Execute uses for linking, cleanup and
            // the result.
            return service.Create(source);
        }

        private bool CopyRelationShips(Guid sourceId, Guid targetId, IOrganizationService service)
        {
            // The contacts whose parent customer is the source account.
            var queryrelationships = new QueryExpression
            {
                EntityName = "contact",
                ColumnSet = new ColumnSet(new[] { "contactid", "firstname", "lastname" }),
                Criteria = new FilterExpression
                {
                    FilterOperator = LogicalOperator.And,
                    Conditions =
                                {
                                    new ConditionExpression
                                    {
                                        Operator = ConditionOperator.Equal,
                                        AttributeName = "parentcustomerid",
                                        Values = {sourceId}
                                    }
                                }
                }
            };
            var sourceRelationships = service.RetrieveMultiple(queryrelationships);
            // A null result gives false, which skips both linking and the SetSFDC step.
            if (sourceRelationships == null)
                return false;


            var conlist = new EntityReferenceCollection();
            foreach (var ent in sourceRelationships.Entities)
            {
                // Only each contact's logical name and id are carried over; the other retrieved
                // columns are not used.
                conlist.Add(new EntityReference(ent.LogicalName, ent.Id));
            }

            // With no matching contacts, Associate is not called, and the false result keeps
            // apm_salesforceid untouched on the copy.
            if (conlist.Count == 0)
                return false;

            // The gathered references are linked to the new account through
            // contact_customer_accounts, which moves each contact from the original to the copy.
            service.Associate("account", targetId, new Relationship("contact_customer_accounts"), conlist);
            return true;
        }

        private void SetSFDC(Guid targetId, IOrganizationService service)
        {
            // The entity carries only its id and one attribute, so Update writes that single
            // column and leaves the copy's other values as created.
            var target = new Entity
            {
                Id = targetId,
                LogicalName = "account",
                Attributes = { ["apm_salesforceid"] = "" }

            };

            service.Update(target);

        }

        #endregion
    }
}
