/*
 * Intercepts RetrieveMultiple queries on one configured entity and fills the value field of the
 * result with text computed by a pluggable extension class. The constructor parses an XML
 * configuration that names the entity, its id, name and value fields, and a list of extensions,
 * each with a name, a type name and optional parameters. At execution, a query condition equating
 * the name field to a string selects the extension, and a condition on the value field supplies
 * its input. The result is written into the returned entity collection. Extension types are
 * resolved once at parse time and instantiated on each call, and any failure is written back as
 * the value through POExtension.ReportError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using System.Xml;
using System.Reflection;
using TelriNia.Xrm.PowerPack.LORRETOR.ExtensionPlugin;

namespace TelriNia.Xrm.Common
{
    public class POExtensionPlugin : IPlugin
    {
        #region members
        protected string m_strEntityName = null;
        protected string m_strEntityIdFieldName = null;
        protected string m_strNameFieldName = null;
        protected string m_strValueFieldName = null;

        /// <summary>
        /// Maps each extension name to the type resolved from its class name; the value is null
        /// when Type.GetType could not resolve that name.
        /// </summary>
        protected Dictionary<string, Type> m_dctExtensions = new Dictionary<string, Type>();
        /// <summary>
        /// Holds parameters only for extensions that had a params element; ConfigParams treats a
        /// missing entry as an empty set.
        /// </summary>
        protected Dictionary<string, Dictionary<string, string>> m_dctParams = new Dictionary<string, Dictionary<string, string>>();
        #endregion
        #region constructors
        /// <summary>
        /// The unsecure configuration takes precedence, and the secure one is parsed only when the
        /// unsecure one is null or empty, so the two are never merged.
        /// </summary>
        public POExtensionPlugin(string strUnsecureConfig = null, string strSecureConfig = null)
        {
            if (!string.IsNullOrEmpty(strUnsecureConfig))
            {
                ParseConfigString(strUnsecureConfig);

            }
            else if (!string.IsNullOrEmpty(strSecureConfig))
            {
                ParseConfigString(strSecureConfig);
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Constructor signature looked up in GetExtension to decide whether an extension type
        /// accepts a parameter dictionary.
        /// </summary>
        protected static Type[] s_atypDictionary = new Type[]{
                Type.GetType("System.Collections.Generic.Dictionary`2[System.String,System.String]")
            };

        protected void ParseConfigString(string strXML)
        {
            if (strXML == null || strXML.Length == 0)
            {
                return;
            }
            // Any exception, such as malformed XML, a duplicate extension name or a param without
            // a name attribute, ends parsing silently and keeps whatever fields and extensions
            // were read before it.
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(strXML);
                // Element names are matched case-sensitively, and unknown elements under the root
                // are ignored.
                foreach (XmlNode xndConfig in xd.DocumentElement.ChildNodes)
                {
                    switch (xndConfig.Name)
                    {
                        case "entity":
                            m_strEntityName = xndConfig.InnerText.Trim();
                            break;
                        case "entityIdField":
                            m_strEntityIdFieldName = xndConfig.InnerText.Trim();
                            break;
                        case "nameField":
                            m_strNameFieldName = xndConfig.InnerText.Trim();
                            break;
                        case "valueField":
                            m_strValueFieldName = xndConfig.InnerText.Trim();
                            break;
                        case "extensions":
                            foreach (XmlNode xnd in xndConfig.ChildNodes)
                            {
                                if (xnd.Name == "#comment")
                                {
                                    continue;
                                }
                                string extensionName = null;
                                string className = null;
                                Dictionary<string, string> extensionParams = null;
                                foreach (XmlNode xndParam in xnd)
                                {
                                    if (xndParam.Name == "name")
                                    {
                                        extensionName = xndParam.InnerText.Trim();
                                    }
                                    else if (xndParam.Name == "class")
                                    {
                                        className = xndParam.InnerText.Trim();
                                    }
                                    else if (xndParam.Name == "params")
                                    {
                                        extensionParams = GetParams(xndParam);
                                    }
                                }
                                // Entries lacking either a name or a class are skipped without
                                // error, while a class that does not resolve is still stored with
                                // a null type.
                                if (extensionName == null || className == null)
                                {
                                    continue;
                                }
                                // Dictionary.Add throws on a repeated extension name, which the
                                // catch below turns into an early end of parsing.
                                m_dctExtensions.Add(extensionName, Type.GetType(className));
                                if (extensionParams != null)
                                {
                                    m_dctParams.Add(extensionName, extensionParams);
                                }
                            }
                            break;
                    }
                }

            }
            catch (Exception)
            {
            }
            return;
        }

        /// <summary>
        /// Collects each param child as name to trimmed text, so a params element holding one param
        /// named key with text abc yields a single entry key to abc; children with other names are
        /// skipped.
        /// </summary>
        protected static Dictionary<string, string> GetParams(XmlNode nodeParams)
        {
            Dictionary<string, string> dctReturn = new Dictionary<string, string>();
            foreach (XmlNode xndParam in nodeParams)
            {
                if (xndParam.Name != "param")
                {
                    continue;
                }
                string name = xndParam.Attributes["name"].Value;
                string value = xndParam.InnerText.Trim();
                dctReturn.Add(name, value);
            }
            return dctReturn;
        }

        /// <summary>
        /// Copies the stored parameters so the additions below never alter the cached set, then
        /// adds the five reserved keys; a configured param already using one of these keys makes
        /// Add throw.
        /// </summary>
        protected Dictionary<string, string> ConfigParams(string strExtensionName)
        {
            Dictionary<string, string> dctParams = null;
            if (m_dctParams.ContainsKey(strExtensionName))
            {
                dctParams = new Dictionary<string, string>(m_dctParams[strExtensionName]);
            }
            else
            {
                dctParams = new Dictionary<string, string>();
            }
            dctParams.Add("entity", m_strEntityName);
            dctParams.Add("entityIdField", m_strEntityIdFieldName);
            dctParams.Add("nameField", m_strNameFieldName);
            dctParams.Add("valueField", m_strValueFieldName);
            dctParams.Add("extensionName", strExtensionName);
            return dctParams;
        }

        /// <summary>
        /// Returns null for a name that is not configured, so Execute lets the query pass through
        /// unchanged, but throws when the name is configured and its class never resolved.
        /// </summary>
        protected POExtension GetExtension(string strName)
        {
            Type typExtension = null;
            // Only the dictionary lookup is done under the lock; the instance is created outside
            // it.
            lock (m_dctExtensions)
            {
                if (!m_dctExtensions.ContainsKey(strName))
                {
                    return null;
                }
                typExtension = m_dctExtensions[strName];

                if (typExtension == null)
                {
                    throw new POExtensionException("No class found for calculated field " + strName + ".");
                }
            }

            // A type with a public constructor taking Dictionary<string, string> receives the
            // merged parameters, otherwise its parameterless constructor is used; the cast throws
            // if the type does not derive from POExtension.
            return (typExtension.GetConstructor(s_atypDictionary) != null ? (POExtension)Activator.CreateInstance(typExtension, new object[] { ConfigParams(strName) }) : (POExtension)Activator.CreateInstance(typExtension));
        }
        #endregion

        public void Execute(IServiceProvider pvdr)
        {
            IPluginExecutionContext pex = (IPluginExecutionContext)pvdr.GetService(typeof(IPluginExecutionContext));
            IOrganizationServiceFactory ocf = (IOrganizationServiceFactory)pvdr.GetService(typeof(IOrganizationServiceFactory));
            IOrganizationService osv = ocf.CreateOrganizationService(pex.UserId);
            string strName = null;
            try
            {
                // Missing configuration is checked before the message filter, so it is thrown and
                // reported through the error path for any message this plugin is registered on.
                if (m_strEntityName == null || m_strEntityIdFieldName == null || m_strNameFieldName == null || m_strValueFieldName == null)
                {
                    throw new POExtensionException("Plug-in Configuration is missing required fields.  Cannot process calculated field retrieval.");
                }
                // Acts only in the post-operation stage (40) of RetrieveMultiple on the configured
                // entity; names are compared case-insensitively.
                if (pex.Stage != 40 || !pex.MessageName.Equals("RetrieveMultiple", StringComparison.InvariantCultureIgnoreCase) || !pex.PrimaryEntityName.Equals(m_strEntityName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }
                if (pex.InputParameters == null || !pex.InputParameters.Contains("Query"))
                {
                    return;
                }
                QueryExpression qex = pex.InputParameters["Query"] as QueryExpression;
                if (qex == null || qex.Criteria == null)
                {
                    return;
                }
                DataCollection<ConditionExpression> cons = null;
                // Top-level conditions are used when present, otherwise only the conditions of the
                // first nested filter; deeper or later filters are not examined.
                if (qex.Criteria.Conditions != null && qex.Criteria.Conditions.Count >= 1)
                {
                    cons = qex.Criteria.Conditions;
                }
                else
                {
                    if (qex.Criteria.Filters != null && qex.Criteria.Filters.Count >= 1 && qex.Criteria.Filters[0].Conditions.Count >= 1)
                    {
                        cons = qex.Criteria.Filters[0].Conditions;
                    }
                }

                if (cons == null)
                {
                    return;
                }
                POExtension pfc = null;
                string strValue = null;
                // The name condition must use Equal with one string value, while the value
                // condition accepts any operator with one string value; if either appears more
                // than once, the last one wins.
                foreach (ConditionExpression conFC in cons)
                {
                    if (conFC.AttributeName.Equals(m_strNameFieldName, StringComparison.InvariantCultureIgnoreCase) && conFC.Operator.Equals(ConditionOperator.Equal) && conFC.Values.Count == 1 && conFC.Values[0] is string)
                    {
                        strName = conFC.Values[0] as string;
                        // Runs before the other conditions are read, so a configured name whose
                        // class did not resolve throws here and is reported through the catch
                        // blocks.
                        pfc = GetExtension(strName);
                    }
                    else if (conFC.AttributeName.Equals(m_strValueFieldName, StringComparison.InvariantCultureIgnoreCase) && conFC.Values.Count == 1 && conFC.Values[0] is string)
                    {
                        strValue = conFC.Values[0] as string;
                    }
                }
                if (pfc == null)
                {
                    return;
                }
                //verify valueField is in the columnset
                if (qex.ColumnSet == null || qex.ColumnSet.Columns == null || !qex.ColumnSet.Columns.Contains(m_strValueFieldName))
                {
                    return;
                }
                string strReturn = pfc.Execute(strValue, pvdr, osv);

                //Check if the OutputParameters already has a value (multiple plugins);
                PackageCalcField(pex, strName, strReturn);
            }
            catch (FaultException<OrganizationServiceFault> e)
            {
                // Combines the fault text with its detail, for example Failed and Timeout become
                // Failed : Timeout.
                string strError = e.Message;
                if (e.Detail != null && !string.IsNullOrWhiteSpace(e.Detail.Message))
                {
                    strError += " : " + (e.Detail.Message);
                }
                PackageCalcField(pex, strName, POExtension.ReportError(strError));
            }
            catch (Exception e)
            {
                PackageCalcField(pex, strName, POExtension.ReportError(e.Message));
            }
        }
        /// <summary>
        /// Reuses any collection already placed in the output, which keeps rows from the platform
        /// or an earlier plugin and sets only the first entity's value field.
        /// </summary>
        private void PackageCalcField(IPluginExecutionContext pex, string strName, string strReturn)
        {
            //Check if the OutputParameters already has a value (multiple plugins);
            EntityCollection ecoReturn = null;
            if (pex.OutputParameters.Contains("BusinessEntityCollection"))
            {
                ecoReturn = (EntityCollection)pex.OutputParameters["BusinessEntityCollection"];
            }
            else
            {
                ecoReturn = new EntityCollection(new List<Entity>());
                pex.OutputParameters["BusinessEntityCollection"] = ecoReturn;
            }
            // With existing rows only the first is changed; the rest keep their stored values.
            if (ecoReturn.Entities.Count > 0)
            {
                ecoReturn.Entities[0][m_strValueFieldName] = strReturn;
            }
            else
            {
                // With no rows, a single placeholder entity is added, whose id is Guid.Empty,
                // whose name is the requested extension name and whose value is the result, so a
                // query for a name that matches no stored record still returns one row.
                Entity entReturn = new Entity(m_strEntityName);
                entReturn.Id = Guid.Empty;
                entReturn[m_strEntityIdFieldName] = entReturn.Id;
                entReturn[m_strNameFieldName] = strName;
                entReturn[m_strValueFieldName] = strReturn;

                ecoReturn.Entities.Add(entReturn);
            }
        }
    }
}
