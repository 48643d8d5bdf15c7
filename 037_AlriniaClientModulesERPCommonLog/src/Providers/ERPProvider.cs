using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers
{
    /// <summary>
    /// Base for one ERP web service version. Each public method wraps its abstract Impl counterpart
    /// so that any exception is logged and turned into an UnknownError result, and callers only
    /// ever need to check the returned error.
    /// </summary>
    public abstract class ERPProvider
    {
        /// <summary>
        /// The server name comes from the configuration for the given version and can later be
        /// replaced through SetServerName.
        /// </summary>
        protected ERPProvider(ERPWebServiceVersion version, Converters.ParameterIdConverter parameterIdConverter)
        {
            Version = version;
            ParameterIdConverter = parameterIdConverter;
            ServerName = Config.ServerSettings.ServerName(version);
        }

        /// <summary>
        /// Reads a order over the given order number.
        /// Returns NULL if there is no order for the given number or an error.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromOrderNumberImplAsync(string orderNumber);

        /// <summary>
        /// Reads a order over the given serial number.
        /// Returns NULL if there is no order for the given serial number or an error.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromSerialNumberImplAsync(string serialNumber);



        /// <summary>
        /// Reads a list of articles of the given order position.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPArticle> articles)> ReadArticlesImplAsync(ERPOrderPosition orderPosition);




        /// <summary>
        /// Reads a list of characteristic of the given order position.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)> ReadOrderCharacteristicsImplAsync(
            ERPOrderPosition orderPosition, bool transformed);


        /// <summary>
        /// Reads a list of characteristic of the given article.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)> ReadArticleCharacteristicsImplAsync(
            ERPArticle article, bool transformed, bool current);




        /// <summary>
        /// Reads a list of lifecycle events of the given article.
        /// </summary>
        /// <param name="article">the ERP article</param>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPLifecycleEvent> pcus)> ReadLifecycleEventsImplAsync(ERPArticle article);




        /// <summary>
        /// Writes a new lifecycle event to ERP.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, bool success)> WriteLifecycleEventImplAsync(
            string serialNumber, ERPActionType actionType, IEnumerable<ERPConfigParamValue> values, string serviceOrderNumberAsInt, int actionNumber, int companyId);




        /// <summary>
        /// Reads a list of measure values of the given lifecycle event.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPMeasureValue> measureValues)> ReadMeasureValuesImplAsync(ERPLifecycleEvent lifecycleEvent);

        /// <summary>
        /// Reads the config param values of the given lifecylce event.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamValue> configValues)> ReadConfigParamValuesImplAsync(ERPLifecycleEvent lifecycleEvent);




        /// <summary>
        /// Reads a list of companys.
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPCompanyInfo> companyInfos)> GetCompaniesImplAsync();

        /// <summary>
        /// Gets a list of actions
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPAction> actions)> GetActionsImplAsync();




        /// <summary>
        /// Reads config param definitions in the given language
        /// </summary>
        protected abstract Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamDefinition> cpdefs)> ReadConfigParamDefinitionsImplAsync(string culture);

        /// <summary>
        /// Writes a list of config param definitions in the given language.
        /// </summary>
        protected abstract Task<IReadOnlyList<(ERPWebServiceError error, string ERPId, Exception exception)>> WriteConfigParamDefinitionImplAsync(
            string culture, ERPConfigParamDefinition[] configParams);




        /// <summary>
        /// Reads a order over the given order number.
        /// Returns NULL if there is no order for the given number or an error.
        /// </summary>
        public async Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromOrderNumberAsync(string orderNumber)
        {
            // On any exception the order is null and the error is UnknownError, so a null order
            // alone does not tell "not found" apart from "failed".
            try
            {
                return await ReadOrderFromOrderNumberImplAsync(orderNumber);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }

        /// <summary>
        /// Reads a order over the given serial number.
        /// Returns NULL if there is no order for the given serial number or an error.
        /// </summary>
        public async Task<(ERPWebServiceError error, ERPOrder order)> ReadOrderFromSerialNumberAsync(string serialNumber)
        {
            try
            {
                return await ReadOrderFromSerialNumberImplAsync(serialNumber);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }



        /// <summary>
        /// Reads a list of articles of the given order position.
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPArticle> articles)> ReadArticlesAsync(ERPOrderPosition orderPosition)
        {
            // A failure yields a null list, not an empty one, so callers must check the error or
            // the list for null before enumerating.
            try
            {
                return await ReadArticlesImplAsync(orderPosition);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }




        /// <summary>
        /// Reads a list of characteristic of the given order position.
        /// </summary>
        public async Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)> ReadOrderCharacteristicsAsync(
            ERPOrderPosition orderPosition, bool transformed)
        {
            // transformed is passed through unchanged; this wrapper adds no handling of its own
            // beyond turning exceptions into UnknownError.
            try
            {
                return await ReadOrderCharacteristicsImplAsync(orderPosition, transformed);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }


        /// <summary>
        /// Reads a list of characteristic of the given article.
        /// </summary>
        public async Task<(ERPWebServiceError error, List<ERPConfigParamValue> articleCharacteristics)> ReadArticleCharacteristicsAsync(
            ERPArticle article, bool transformed, bool current)
        {
            try
            {
                return await ReadArticleCharacteristicsImplAsync(article, transformed, current);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }




        /// <summary>
        /// Reads a list of lifecycle events of the given article.
        /// </summary>
        /// <param name="article">the ERP article</param>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPLifecycleEvent> pcus)> ReadLifecycleEventsAsync(ERPArticle article)
        {
            try
            {
                return await ReadLifecycleEventsImplAsync(article);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }

        /// <summary>
        /// Writes a new lifecycle event to ERP.
        /// </summary>
        public async Task<(ERPWebServiceError error, bool success)> WriteLifecycleEventAsync(string serialNumber, ERPActionType actionType,
            IEnumerable<ERPConfigParamValue> values, string serviceOrderNumberAsInt, int actionNumber, int companyId)
        {
            // On an exception, success is false and the error is UnknownError, so a write that
            // failed partway through still comes back as a single failure.
            try
            {
                return await WriteLifecycleEventImplAsync(
                        serialNumber, actionType, values, serviceOrderNumberAsInt, actionNumber, companyId);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, false);
            }
        }




        /// <summary>
        /// Reads a list of measure values of the given lifecycle event.
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPMeasureValue> measureValues)> ReadMeasureValuesAsync(ERPLifecycleEvent lifecycleEvent)
        {
            try
            {
                return await ReadMeasureValuesImplAsync(lifecycleEvent);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }

        /// <summary>
        /// Reads the config param values of the given lifecylce event.
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamValue> configValues)> ReadConfigParamValuesAsync(ERPLifecycleEvent lifecycleEvent)
        {
            try
            {
                return await ReadConfigParamValuesImplAsync(lifecycleEvent);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }




        /// <summary>
        /// Reads a list of companys.
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPCompanyInfo> companyInfos)> GetCompaniesAsync()
        {
            try
            {
                return await GetCompaniesImplAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }

        /// <summary>
        /// Gets a list of actions
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPAction> actions)> GetActionsAsync()
        {
            try
            {
                return await GetActionsImplAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }




        /// <summary>
        /// Reads config param definitions in the given language
        /// </summary>
        public async Task<(ERPWebServiceError error, IReadOnlyList<ERPConfigParamDefinition> cpdefs)> ReadConfigParamDefinitionsAsync(string culture)
        {
            try
            {
                return await ReadConfigParamDefinitionsImplAsync(culture);
                 
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return (ERPWebServiceError.UnknownError, null);
            }
        }

        /// <summary>
        /// Writes a list of config param definitions in the given language
        /// </summary>
        public async Task<IReadOnlyList<(ERPWebServiceError error, string ERPId, Exception exception)>> WriteConfigParamDefinitionAsync(
            string culture, ERPConfigParamDefinition[] configParams)
        {
            // Unlike the other wrappers, this one never returns null. An exception becomes a
            // one-element list holding UnknownError, a null ERPId and the caught exception, so
            // callers see the cause per entry.
            try
            {
                return await WriteConfigParamDefinitionImplAsync(culture, configParams);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new List<(ERPWebServiceError error, string ERPId, Exception exception)> {(ERPWebServiceError.UnknownError, null, ex)};
            }
        }




        public ERPWebServiceVersion Version { get; }

        public string ServerName { get; private set; }

        protected Converters.ParameterIdConverter ParameterIdConverter { get; }



        /// <summary>
        /// Replaces the name taken from the configuration in the constructor. Version is
        /// unaffected.
        /// </summary>
        public void SetServerName(string serverName)
        {
            ServerName = serverName;
        }



        /// <summary>
        /// Adds the parameters 1760, 1166 and 1164 only when result does not already hold them, so
        /// values supplied by ERP take precedence. SingleOrDefault throws if result holds a
        /// parameter ID more than once, and that exception is not caught here. orderPosition and
        /// its Order must not be null.
        /// </summary>
        internal void AddAdditionalParameters(List<ERPConfigParamValue> result, ERPOrderPosition orderPosition)
        {
            // 1760 takes the order number of the position's order.
            if (result.SingleOrDefault(x => x.ParameterID == 1760) == null)
                result.Add(CreateConfigParamValue(1760, orderPosition.Order.OrderNumber));

            // 1166 is added only if the order has a "PROJEKT" header field. A missing field leaves
            // the parameter out, while a duplicate key throws from SingleOrDefault.
            if (result.SingleOrDefault(x => x.ParameterID == 1166) == null)
            {
                var headerField = orderPosition.Order.HeaderFields.SingleOrDefault(x => x.Key == "PROJEKT");
                if (headerField != null)
                    result.Add(CreateConfigParamValue(1166, headerField.Value));
            }

            // 1164 takes the article name of the order position.
            if (result.SingleOrDefault(x => x.ParameterID == 1164) == null)
                result.Add(CreateConfigParamValue(1164, orderPosition.ArticleName));
        }



        /// <summary>
        /// Builds a value from an internal parameter ID, deriving the ERP ID through
        /// ParameterIdConverter.
        /// </summary>
        protected internal ERPConfigParamValue CreateConfigParamValue(uint parameterId, string value, string name = null, string valueDescription = null, string errorText = null)
        {
            return new ERPConfigParamValue(parameterId, ParameterIdConverter.ConvertToERPId(parameterId), value, name, valueDescription, errorText);
        }

        /// <summary>
        /// The reverse of the overload above: the internal parameter ID is extracted from the given
        /// ERP ID.
        /// </summary>
        protected internal ERPConfigParamValue CreateConfigParamValue(string erpId, string value, string name = null, string valueDescription = null, string errorText = null)
        {
            return new ERPConfigParamValue(ParameterIdConverter.ExtractParameterId(erpId), erpId, value, name, valueDescription, errorText);
        }
    }
}
