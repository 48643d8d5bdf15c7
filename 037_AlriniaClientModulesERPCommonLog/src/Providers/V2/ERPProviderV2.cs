/*
 * Reads orders, serial-numbered articles, characteristics, lifecycle events, measure values,
 * companies, actions and parameter definitions from a remote client, and writes lifecycle events
 * and parameter definitions back through it. Each override makes one or two calls on the shared
 * static SamClient, passing the current culture name and ServerName, and maps the returned data
 * objects into ERP model types. Results come back as tuples whose first item is an
 * ERPWebServiceError. An EndpointNotFoundException becomes RequestedUrlNotAvailable with a null or
 * false payload. The serial-number read looks up the serial first and then re-enters the
 * order-number read with the order reference it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using MoreLinq;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V2
{
    /// <summary>
    /// Supplies the service-specific Impl overrides for ERPProvider. All instances share the one
    /// SAMsphereClient held in the static SamClient property.
    /// </summary>
    public class ERPProviderV2 : ERPProvider
    {
        /// <summary>
        /// Passed as the transformation argument on both transformed characteristic reads, for
        /// order positions and for serials, so both use the same transformation.
        /// </summary>
        private const string TransformationName = "TR1101-CON01";

        /// <summary>
        /// Fixes the web service version to V2 and hands the base constructor a
        /// ParameterIdConverterIfs instance.
        /// </summary>
        public ERPProviderV2() : base(ERPWebServiceVersion.V2, new ParameterIdConverterIfs()) { }

        /// <summary>
        /// A null response yields (OK, null), so callers must treat an OK result with a null order
        /// as "not found", as opposed to (RequestedUrlNotAvailable, null). Only
        /// EndpointNotFoundException is translated here; any other exception propagates.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromOrderNumberImplAsync(
            string orderNumber)
        {
            ERPOrder order;
            try
            {
                ORD_Order orderWebService = await SamClient.ORD_ERP_OrderAsync(CultureProvider.CultureName,
                                                                                ServerName,
                                                                                orderNumber,
                                                                                false,
                                                                                false);
                if (orderWebService == null) return (ERPWebServiceError.OK, null);

                // The order is created before its positions because every ERPOrderPosition is
                // constructed with a reference back to this order.
                order = new ERPOrder(orderNumber);
                List<ERPOrderPosition> orderPositions = new List<ERPOrderPosition>();
                // The numeric position number is turned into a string, and the (int) cast drops
                // any fraction of the quantity, so 2.7 becomes 2. Positions keep the order in
                // which the service returned them.
                orderPositions.AddRange(orderWebService.Positions.Select(x => new ERPOrderPosition(this,
                                                                                                    order,
                                                                                                    x.PositionNumber.ToString(),
                                                                                                    x.Article,
                                                                                                    x.ArticleDescription,
                                                                                                    (int)x.Quantity,
                                                                                                    x.DeliveryNumber)));

                List<KeyValueString> headerfields = new List<KeyValueString>();
                // Each header field's N and V become a key/value pair, kept in service order with
                // duplicates preserved.
                headerfields.AddRange(orderWebService.HeaderFields.Select(x => new KeyValueString(x.N, x.V)));

                // Positions and header fields are attached only after both lists are fully built.
                order.Positions = orderPositions;
                order.HeaderFields = headerfields;

                return (ERPWebServiceError.OK, order);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Finds the serial record first and then reads the order it points to. Both "serial not
        /// found" and "order not found" come back as OK with a null order.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromSerialNumberImplAsync(
            string serialNumber)
        {
            try
            {
                // The service may return several records or a null array. The null-conditional
                // operator turns a null array into a null serialDO, and FirstOrDefault keeps only
                // an exact, case-sensitive string match on the serial number.
                SerialDO serialDO = (await SamClient.SNR_SerialsReadFromMasterContextBySerialAsync(CultureProvider.CultureName,
                                                                                                   ServerName,
                                                                                                   false,
                                                                                                   serialNumber,
                                                                                                   null))
                    ?.FirstOrDefault(x => x.SerialNumber == serialNumber);

                if (serialDO == null) return (ERPWebServiceError.OK, null);

                // MasterContextRef1 of the matched serial is used as the order number. The call
                // goes through ReadOrderFromOrderNumberAsync rather than the Impl method, and its
                // tuple is returned unchanged.
                return await ReadOrderFromOrderNumberAsync(serialDO.MasterContextRef1);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPArticle> articles)>
            ReadArticlesImplAsync(ERPOrderPosition orderPosition)
        {
            try
            {
                // Serials are looked up by customer order line, keyed by the position's order and
                // position numbers. A null array from the service gives an empty list.
                SerialDO[] serialNumbers =
                    await SamClient.SNR_SerialsReadFromMasterContextAsync(CultureProvider.CultureName,
                                                                          ServerName,
                                                                          SerialContextType.CustOrderLine,
                                                                          orderPosition.OrderNumber,
                                                                          orderPosition.PositionNumber,
                                                                          null,
                                                                          null) ?? Array.Empty<SerialDO>();

                List<ERPArticle> articles = new List<ERPArticle>();
                // One article is built per returned serial. The last argument is false when the
                // trimmed CurrentConfigurationId is empty or is a single asterisk, and true
                // otherwise: "  * " trims to "*" and gives false, while "C12" gives true. Every
                // article takes PositionNumberAsInt from the position, not from the serial record.
                articles.AddRange(serialNumbers.Select(x => new ERPArticle(this,
                                                                           orderPosition,
                                                                           x.SerialNumber,
                                                                           x.PartNumber,
                                                                           orderPosition.PositionNumberAsInt,
                                                                           x.Type,
                                                                           x.ParentSerialNumber,
                                                                           !(Regex.IsMatch(x.CurrentConfigurationId.Trim(), @"^\*?$")))));

                return (ERPWebServiceError.OK, articles);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// The transformed flag picks one of two service operations. Both return an ORD_Char array,
        /// so a single mapping step afterwards serves either branch.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)>
            ReadOrderCharacteristicsImplAsync(ERPOrderPosition orderPosition,
                                              bool transformed)
        {
            try
            {
                List<ERPConfigParamValue> retList = new List<ERPConfigParamValue>();

                ORD_Char[] sapValues;
                if (transformed)
                {
                    // Besides order, position and delivery numbers, the transformed call also
                    // carries the fixed TransformationName.
                    ORD_PositionCharsTransformed response = await SamClient.ORD_ERP_PositionCharsTransformedAsync(
                                                                            CultureProvider.CultureName,
                                                                            ServerName,
                                                                            orderPosition.OrderNumber,
                                                                            orderPosition.PositionNumber,
                                                                            orderPosition.DeliveryNumber,
                                                                            TransformationName,
                                                                            false,
                                                                            false);
                    sapValues = response.Characteristics;
                }
                else
                {
                    ORD_PositionChars response = await SamClient.ORD_ERP_PositionCharsAsync(CultureProvider.CultureName,
                                                                                        ServerName,
                                                                                        orderPosition.OrderNumber,
                                                                                        orderPosition.PositionNumber,
                                                                                        orderPosition.DeliveryNumber,
                                                                                        false,
                                                                                        false);
                    sapValues = response.Characteristics;
                }

                // Each characteristic's N, V, NT, VT and Err go to the base
                // CreateConfigParamValue. Only EndpointNotFoundException is caught, so any other
                // failure, including a null Characteristics array reaching Select, propagates to
                // the caller.
                retList.AddRange(sapValues.Select(x => CreateConfigParamValue(x.N, x.V, x.NT, x.VT, x.Err)));

                return (ERPWebServiceError.OK, retList);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Mirrors ReadOrderCharacteristicsImplAsync, but it is keyed by the article's name and
        /// serial number instead of order coordinates. The current flag is passed unchanged to
        /// whichever operation runs.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)>
            ReadArticleCharacteristicsImplAsync(ERPArticle article,
                                                bool transformed,
                                                bool current)
        {
            List<ERPConfigParamValue> retList = new List<ERPConfigParamValue>();
            try
            {
                ORD_Char[] dat;
                // The branches are in the reverse order from the position variant: the
                // untransformed call comes first here.
                if (!transformed)
                {
                    ORD_SerialChars response = await SamClient.ORD_ERP_SerialCharsAsync(CultureProvider.CultureName,
                                                                                   ServerName,
                                                                                   article.ArticleName,
                                                                                   article.SerialNumber,
                                                                                   current);
                    dat = response.Characteristics;
                }
                else
                {
                    ORD_SerialCharsTransformed response =
                        await SamClient.ORD_ERP_SerialCharsTransformedAsync(CultureProvider.CultureName,
                                                                            ServerName,
                                                                            article.ArticleName,
                                                                            article.SerialNumber,
                                                                            current,
                                                                            TransformationName);
                    dat = response.Characteristics;
                }

                // Shares the position variant's mapping into ERPConfigParamValue, so results from
                // both sources have the same shape.
                retList.AddRange(dat.Select(x => CreateConfigParamValue(x.N, x.V, x.NT, x.VT, x.Err)));

                return (ERPWebServiceError.OK, retList);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Lists the lifecycle events recorded for the article's serial number and wraps each one
        /// together with the article it belongs to.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPLifecycleEvent> pcus)>
            ReadLifecycleEventsImplAsync(ERPArticle article)
        {
            try
            {
                string culture = CultureProvider.CultureName;
                LifecycleEventDO[] lifeCycleEvents = await SamClient.SNR_LifecycleEventsOverviewAsync(culture,
                    ServerName, article.SerialNumber, null);
                List<ERPLifecycleEvent> lifeCycleEvent = new List<ERPLifecycleEvent>();
                // The service event type is converted through ActionTypeMapperV2.Map.
                // LifecycleEventId is kept on each event, and ReadMeasureValuesImplAsync and
                // ReadConfigParamValuesImplAsync later query by it. Unlike ReadArticlesImplAsync,
                // there is no fallback for a null array here.
                lifeCycleEvent.AddRange(lifeCycleEvents.Select(x => new ERPLifecycleEvent(this,
                                                                                           article,
                                                                                           ActionTypeMapperV2.Map(x.EventType),
                                                                                           x.EventRef1,
                                                                                           x.IsClosed,
                                                                                           x.CreatedDate,
                                                                                           x.CreatedBy,
                                                                                           x.ModifiedDate,
                                                                                           x.ModifiedBy,
                                                                                           x.LifecycleEventId)));

                return (ERPWebServiceError.OK, lifeCycleEvent);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Records a service action against a serial number. The tuple's first item reports
        /// reachability of the endpoint, and the second reports whether the service accepted the
        /// write.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, bool success)> WriteLifecycleEventImplAsync(
            string serialNumber,
            ERPActionType actionType,
            IEnumerable<ERPConfigParamValue> values,
            string serviceOrderNumber,
            int actionNumber,
            int companyId)
        {
            try
            {
                // Only ServiceIn maps to ActionIn. Every other ERPActionType value, including ones
                // added later, is written as ActionOut.
                LifecycleEventType lifecycleEventType = actionType == ERPActionType.ServiceIn
                                                            ? LifecycleEventType.ActionIn
                                                            : LifecycleEventType.ActionOut;

                // Each value's ERPId becomes the key and Value the value. Because this is an
                // array, not a dictionary, duplicate ERPIds are sent as separate entries.
                KeyValuePairOfstringstring[] valueArray =
                    values.Select(x => new KeyValuePairOfstringstring { key = x.ERPId, value = x.Value })
                          .ToArray();

                // Unlike the read calls, this passes null for the culture argument. The
                // operating-system user name and machine name of the running process are sent
                // along with the write, and the two list parameters before the values are sent as
                // empty arrays.
                var s = await SamClient.SNR_ActionWriteAsync(
                      null,
                      ServerName,
                      serialNumber,
                      null,
                      lifecycleEventType,
                      LifecycleEventContextType.WorkTask,
                      serviceOrderNumber,
                      null,
                      null,
                      null,
                      actionNumber,
                      null,
                      companyId,
                      Environment.UserName,
                      Environment.MachineName,
                      Array.Empty<int>(),
                      Array.Empty<KeyValuePairOfstringstring>(),
                      valueArray);

                // Success requires ErrCode to be exactly 0. A non-zero code still returns OK as
                // the error, with success false, so callers must check both items.
                bool success = s.ErrCode == 0;
                return (ERPWebServiceError.OK, success);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, false);
            }
        }

        /// <summary>
        /// Fetches the event's data with a flag set that differs from
        /// ReadConfigParamValuesImplAsync only in which of the last two booleans is true. Here the
        /// third-to-last one is set, and the measure-value list is read from the response.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPMeasureValue> measureValues)> 
            ReadMeasureValuesImplAsync(ERPLifecycleEvent lifecycleEvent)
        {
            try
            {
                LifecycleEventDO lifeData = await SamClient.SNR_LifecycleEventDataAsync(CultureProvider.CultureName,
                        ServerName,
                        lifecycleEvent.LifeCycleId,
                        false,
                        false,
                        true,
                        false);

                List<ERPMeasureValue> retValues = new List<ERPMeasureValue>();

                // A null response, a null list or an empty list all give OK with an empty list
                // rather than null, so callers can enumerate the result without a null check.
                if (lifeData?.ListMeasureValues == null || lifeData.ListMeasureValues.Any() == false)
                    return (ERPWebServiceError.OK, retValues);

                // Name, description, value and unit are copied across one-to-one, in service
                // order.
                retValues.AddRange(lifeData.ListMeasureValues.Select(measureValue => new ERPMeasureValue(measureValue.Name,
                                                                                                         measureValue.Description,
                                                                                                         measureValue.Value,
                                                                                                         measureValue.Unit)));

                return (ERPWebServiceError.OK, retValues);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Same call as ReadMeasureValuesImplAsync except that the final flag is the one set, and
        /// the configuration-parameter list is read instead.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamValue> configValues)> 
            ReadConfigParamValuesImplAsync(ERPLifecycleEvent lifecycleEvent)
        {
            try
            {
                LifecycleEventDO lifeData = await SamClient.SNR_LifecycleEventDataAsync(CultureProvider.CultureName,
                        ServerName,
                        lifecycleEvent.LifeCycleId,
                        false,
                        false,
                        false,
                        true);

                List<ERPConfigParamValue> retValues = new List<ERPConfigParamValue>();

                if (lifeData?.ListConfigParameters == null || lifeData.ListConfigParameters.Any() == false)
                    return (ERPWebServiceError.OK, retValues);

                // Uses the three-argument CreateConfigParamValue overload with name, value and
                // description. Unlike the characteristic reads, no type or error fields are
                // passed.
                retValues.AddRange(lifeData.ListConfigParameters.Select(configParamDo => CreateConfigParamValue(
                    configParamDo.Name, configParamDo.Value, configParamDo.Description)));

                return (ERPWebServiceError.OK, retValues);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Maps each catalog entry's number, name and short name into ERPCompanyInfo. A null array
        /// from the service reaches Select and throws, and that exception is not caught here.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPCompanyInfo> companyInfos)>
            GetCompaniesImplAsync()
        {
            try
            {
                CompanyDescriptionDO[] companyInfos =
                    await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName,
                                                                ServerName);

                return (ERPWebServiceError.OK,
                        companyInfos.Select(x => new ERPCompanyInfo(x.Number, x.Name, x.ShortName)).ToList());
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Returns only actions usable in production or in service. A null response gives an empty
        /// list, never null.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPAction> actions)>
            GetActionsImplAsync()
        {
            try
            {
                ActionDescriptionDO[] actionDescriptions = await SamClient.SNR_AktionDefinitionReadAsync(
                                                                                CultureProvider.CultureName,
                                                                                ServerName);

                List<ERPAction> actions = new List<ERPAction>();

                if (actionDescriptions == null) return (ERPWebServiceError.OK, actions);

                foreach (ActionDescriptionDO actionDescriptionDO in actionDescriptions)
                {
                    // An action is dropped only when both flags are false. For example,
                    // AllowedForProduction true with AllowedForService false keeps the action.
                    if (actionDescriptionDO.AllowedForProduction == false && actionDescriptionDO.AllowedForService == false)
                        continue;
                    actions.Add(new ERPAction(actionDescriptionDO.ActionDescription, actionDescriptionDO.ActionNumber));
                }

                return (ERPWebServiceError.OK, actions);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Uses the culture passed in rather than CultureProvider, so definitions can be read in a
        /// language other than the current one.
        /// </summary>
        protected override async Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamDefinition> cpdefs
            )> ReadConfigParamDefinitionsImplAsync(string culture)
        {
            try
            {
                SNR_ConfigParamDefinition[] result =
                    await SamClient.SNR_ConfigParamDefinitionReadAsync(culture, ServerName);

                // Keeps only definitions whose Id starts with a lowercase "a", using a
                // case-sensitive StartsWith: "a12" is kept and "A12" is dropped. If the service
                // returns null, the null-conditional yields a null list, which is returned with
                // OK.
                List<ERPConfigParamDefinition> definitionsList = result?.Where(x => x.Id.StartsWith("a"))
                                                                        .Select(x => new ERPConfigParamDefinition(x.Description, x.Id))
                                                                        .ToList();

                return (ERPWebServiceError.OK, definitionsList);
            }
            catch (EndpointNotFoundException)
            {
                return (ERPWebServiceError.RequestedUrlNotAvailable, null);
            }
        }

        /// <summary>
        /// Sends all definitions in one call, so the returned list always holds exactly one entry.
        /// The second item of that entry is the server name, not a parameter id.
        /// </summary>
        protected override async Task<IReadOnlyList<
            (ERPWebServiceError error, string ERPId, Exception exception)>>
            WriteConfigParamDefinitionImplAsync(string culture,
                                                ERPConfigParamDefinition[] configParams)
        {
            List<(ERPWebServiceError, string, Exception)> ret = new List<(ERPWebServiceError, string, Exception)>();
            // ServerName is read once so that the write and whichever result entry is added report
            // the same server.
            string server = ServerName;
            try
            {
                await SamClient.SNR_ConfigParamDefinitionWriteAsync(culture,
                                                                    server,
                                                                    configParams.Select(x =>
                                                                                            new SNR_ConfigParamDefinition
                                                                                                {
                                                                                                    Description = x.Description,
                                                                                                    Id = x.Id
                                                                                                })
                                                                                .ToArray());
                ret.Add((ERPWebServiceError.OK, server, null));
            }
            catch (EndpointNotFoundException)
            {
                // This catch must precede the general catch below: EndpointNotFoundException
                // derives from Exception, and C# rejects a specific catch that follows a more
                // general one.
                ret.Add((ERPWebServiceError.RequestedUrlNotAvailable, server, null));
            }
            catch (Exception ex)
            {
                // Unlike the other methods, any other exception is caught here and returned inside
                // the result as UnknownError, instead of being thrown to the caller.
                ret.Add((ERPWebServiceError.UnknownError, server, ex));
            }

            return ret;
        }

        /// <summary>
        /// Static, so a single client instance is shared by every ERPProviderV2 and by everything
        /// else that uses the internal SamClient property.
        /// </summary>
        private static SAMsphereClient _samClient;

        internal static SAMsphereClient SamClient
        {
            // The client is created on first access with its parameterless constructor, and later
            // accesses return that same instance.
            get => _samClient ?? (_samClient = new SAMsphereClient());
        }
    }
}
