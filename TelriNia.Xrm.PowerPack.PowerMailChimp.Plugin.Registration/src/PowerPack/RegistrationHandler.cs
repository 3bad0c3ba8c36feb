/*
 * Turns a RetrieveMultiple on one configured entity into a request channel to a remote
 * registration service. Process picks out tagged queries, decodes a base64,
 * DataContract-serialized argument array from a value condition, and calls Retrieve or Save on a
 * WCF client according to a "0:" or "1:" prefix. The reply, or the text of any exception, goes
 * back as the single row of the query's output collection. Both result paths first write the row
 * values onto the passed ConfigurationEntity, then call the two-argument LoadResultHandler, which
 * reads them.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Collections.Generic;
using TelriNia.Xrm.PowerPack.Service;

using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace TelriNia.Xrm.PowerPack
{
    public class RegistrationHandler
    {
        /// <summary>
        /// Goes into the POName attribute of an error row, where a successful reply carries the
        /// data marker instead.
        /// </summary>
        public const string PLUGIN_MESSAGE_TOKEN = "{p}||{/po}";

        /// <summary>
        /// Any exception inside the try, such as bad base64, a value shorter than two characters or
        /// a failed service call, becomes an error row rather than being thrown.
        /// </summary>
        public static void Process(IServiceProvider serviceProvider, ConfigurationEntity configurationEntity)
        {
            var oPluginExecutionContext = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));
            try
            {
                // Stage 40 is post-operation, so the platform's own result already exists and gets
                // replaced. A query passed as anything other than a QueryExpression becomes null
                // at the cast below and is left alone.
                if (oPluginExecutionContext.Stage == 40
                    && oPluginExecutionContext.MessageName.Equals("RetrieveMultiple", StringComparison.InvariantCultureIgnoreCase)
                    && oPluginExecutionContext.PrimaryEntityName.Equals(configurationEntity.EntityName, StringComparison.InvariantCultureIgnoreCase)
                    && oPluginExecutionContext.InputParameters.Contains("Query"))
                {
                    QueryExpression oQueryExpression = oPluginExecutionContext.InputParameters["Query"] as QueryExpression;
                    if (oQueryExpression != null && oQueryExpression.Criteria != null && oQueryExpression.Criteria.Conditions != null)
                    {
                        // Only queries that carry a condition on the name attribute equal to
                        // "telrinia_data" are handled; all other RetrieveMultiple queries pass through
                        // untouched.
                        if (oQueryExpression.Criteria.Conditions.Count(fn => fn.AttributeName == configurationEntity.POName && fn.Values != null && fn.Values.Count > 0 && fn.Values[0].ToString() == "telrinia_data") > 0)
                        {
                            // The argument comes from a separate condition on the POValue
                            // attribute; only the first such condition is used, and without one
                            // nothing changes.
                            ConditionExpression dataCondition = oQueryExpression.Criteria.Conditions.Where(fn => fn.AttributeName == configurationEntity.POValue && fn.Values != null && fn.Values.Count > 0).FirstOrDefault();
                            if (dataCondition!=null && dataCondition.Values != null && dataCondition.Values.Count > 0)
                            {
                                string message = dataCondition.Values[0].ToString();
                                // The first two characters select the operation; for a value
                                // "0:xyz" the body is "xyz".
                                string messageBody = message.Substring(2);
                                object[] requestObject = null;

                                Data responseData = null;
                                // Client and stream exist before the prefix is checked, so an
                                // unknown prefix still decodes the body but leaves responseData
                                // null and writes no row.
                                using (RegistrationClient registrationClient = CreateRegistrationServiceProxy())
                                using (var stream = new MemoryStream(Convert.FromBase64String(messageBody)))
                                {
                                    if (message.StartsWith("0:"))
                                    {
                                        // The array is declared as object[], so OperationId must
                                        // be a known type or the serializer rejects the element's
                                        // contract.
                                        DataContractSerializer serializer = new DataContractSerializer(typeof(object[]), new List<Type>() { typeof(OperationId) });
                                        requestObject = (object[])serializer.ReadObject(stream);

                                        // A shorter array or another element type throws here and
                                        // ends up as an error row.
                                        responseData = registrationClient.Retrieve((OperationId)requestObject[0]);
                                    }
                                    else if (message.StartsWith("1:"))
                                    {
                                        DataContractSerializer serializer = new DataContractSerializer(typeof(object[]), new List<Type>() { typeof(OperationId), typeof(Data) });
                                        requestObject = (object[])serializer.ReadObject(stream);

                                        responseData = registrationClient.Save((OperationId)requestObject[0], (Data)requestObject[1]);
                                    }
                                }

                                if (responseData != null)
                                {
                                    using (MemoryStream stream = new MemoryStream())
                                    {
                                        DataContractSerializer serializer = new DataContractSerializer(typeof(Data));
                                        serializer.WriteObject(stream, responseData);
                                        // Without rewinding, Read would start at the end and copy
                                        // nothing into the array.
                                        stream.Position = 0;

                                        byte[] bytes = new byte[stream.Length];
                                        stream.Read((byte[])bytes, 0, (int)stream.Length);

                                        LoadResultHandler(oPluginExecutionContext, configurationEntity, Convert.ToBase64String(bytes));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoadExceptionDetails(oPluginExecutionContext, configurationEntity, LoadExceptionDetails(ex));
            }

        }

        /// <summary>
        /// Clears whatever rows the query produced and adds exactly one row of the configured
        /// entity, with a fresh Guid and the PONameValue and POValueValue the callers set
        /// beforehand.
        /// </summary>
        private static void LoadResultHandler(IPluginExecutionContext oPluginExecutionContext, ConfigurationEntity configurationEntity)
        {
            EntityCollection oEntityCollection = null;
            if (oPluginExecutionContext.OutputParameters.Contains("BusinessEntityCollection"))
            {
                oEntityCollection = (EntityCollection)oPluginExecutionContext.OutputParameters["BusinessEntityCollection"];
            }
            else
            {
                // With no collection yet, one is created and stored, so the output parameter
                // always carries the row.
                oEntityCollection = new EntityCollection(new List<Entity>());
                oPluginExecutionContext.OutputParameters["BusinessEntityCollection"] = oEntityCollection;
            }

            if (oEntityCollection.Entities != null && oEntityCollection.Entities.Count > 0)
            {
                oEntityCollection.Entities.Clear();
            }

            Entity oResultEntity = new Entity(configurationEntity.EntityName);
            oResultEntity.Id = Guid.NewGuid();
            oResultEntity[configurationEntity.POName] = configurationEntity.PONameValue;
            oResultEntity[configurationEntity.POValue] = configurationEntity.POValueValue;

            oEntityCollection.Entities.Insert(0, oResultEntity);
        }

        /// <summary>
        /// Tags the row with the same data marker the incoming query used and puts the base64 reply
        /// in the value attribute.
        /// </summary>
        private static void LoadResultHandler(IPluginExecutionContext oPluginExecutionContext, ConfigurationEntity configurationEntity, string data)
        {
            configurationEntity.PONameValue = "telrinia_data";
            configurationEntity.POValueValue = data;
            LoadResultHandler(oPluginExecutionContext, configurationEntity);
        }
        /// <summary>
        /// Error counterpart of the overload above: the token replaces the data marker and the
        /// exception text fills the value attribute.
        /// </summary>
        private static void LoadExceptionDetails(IPluginExecutionContext oPluginExecutionContext, ConfigurationEntity configurationEntity, string errorMessage)
        {
            configurationEntity.PONameValue = RegistrationHandler.PLUGIN_MESSAGE_TOKEN;
            configurationEntity.POValueValue = errorMessage;
            LoadResultHandler(oPluginExecutionContext, configurationEntity);
        }

        /// <summary>
        /// Transport security requires an HTTPS address; the size limits are raised to
        /// Int32.MaxValue so large Data replies are accepted, and a send taking over two minutes
        /// times out.
        /// </summary>
        private static RegistrationClient CreateRegistrationServiceProxy()
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.SendTimeout = TimeSpan.FromMinutes(2);

            RegistrationClient rc = new RegistrationClient(binding, new EndpointAddress("https://services.licensing.example/PowerPack_Service/Registration.svc"));
            return rc;
        }

        /// <summary>
        /// Walks the chain outermost first: for "A" wrapping "B" the text is A, A's stack trace,
        /// then " --&gt; B" and B's trace, each on its own line.
        /// </summary>
        private static string LoadExceptionDetails(Exception ex)
        {
            string prefix = "";
            StringBuilder exceptioMessage = new StringBuilder();

            while (null != ex)
            {
                exceptioMessage.Append(prefix).AppendLine(ex.Message).AppendLine(ex.StackTrace);
                prefix = " --> ";
                ex = ex.InnerException;
            }

            return exceptioMessage.ToString();
        }
    }
}
