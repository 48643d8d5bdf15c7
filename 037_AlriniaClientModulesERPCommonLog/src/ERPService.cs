/*
 * Reads orders, their articles, lifecycle events, companies and actions from one or two ERP
 * web-service providers. Each outcome is wrapped in an ERPResult subtype rather than thrown. The
 * constructor fills ERPProviders with the newest version first. ReadOrderAsync walks every
 * provider until one returns an order, while the write and lookup methods ask only the first.
 * Web-service codes are translated by IsWebServiceError, found orders pass through SortPositions,
 * and ReadOrderAndArticlesAsync builds on ReadOrderAsync before loading the articles.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

using Alrinia.Client.Modules.ERP.Common.Logic.Providers;
using Alrinia.Client.Modules.ERP.Common.Logic.Results;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.General.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.ERP.Common.Logic
{
    /// <summary>
    /// Small wrapper class to use the sources in combination with win32. 
    /// </summary>
    public class ERPService
    {
        /// <summary>
        /// Order matters: ReadOrderAsync tries these front to back, and the other public methods
        /// use only the element at index 0.
        /// </summary>
        public List<ERPProvider> ERPProviders { get; } = new List<ERPProvider>();

        /// <summary>
        /// If you want to test Version1 or Version2 set version to these values. 
        /// If not null, the ERPProviders.Count is 1.
        /// </summary>
        public ERPService(ERPWebServiceVersion? version = null)
        {
            // Each branch inserts at index 0, so with no version given the V2 provider, added
            // last, ends up first and V1 second.
            if (version == null || version == ERPWebServiceVersion.V1)
            {
                ERPProviders.Insert(0, ERPProviderFactory.Create(ERPWebServiceVersion.V1));
            }
            if (version == null || version == ERPWebServiceVersion.V2)
            {
                ERPProviders.Insert(0, ERPProviderFactory.Create(ERPWebServiceVersion.V2));
            }

            // Reached with an empty list when version is a value other than V1 or V2.
            if (!ERPProviders.Any())
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reads order and all articles from erp system.
        /// </summary>
        public async Task<ERPResultArticles> ReadOrderAndArticlesAsync(string serialOrOrderNumber)
        {
            try
            {
                var result = await ReadOrderAsync(serialOrOrderNumber);

                // Any error other than OK or NoArticlesFound is passed on without loading
                // articles, and the result's Order and FromOrder stay unset.
                if ((result.Error != ERPError.OK) && (result.Error != ERPError.NoArticlesFound))
                    return new ERPResultArticles(result.Error, result.Exception);
                
                // Articles are loaded onto the order object itself, so the returned result carries
                // that same instance.
                await result.Order.ReadAllArticlesAsync();
                
                return new ERPResultArticles(result.Error, result.Order, result.FromOrder);
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or from loading articles are logged and become
                // UnknownError carrying the exception.
                Log.Error(ex);
                return new ERPResultArticles(ERPError.UnknownError, ex);
            }
        }

        /// <summary>
        /// Reads order by serial number or by order number, trying each provider in turn. 
        /// </summary>
        public async Task<ERPResultOrder> ReadOrderAsync(string serialOrOrderNumber)
        {
            // A provider that reports a web-service error or throws is skipped, and the first
            // order found wins.
            foreach (var erpProvider in ERPProviders)
            {
                try
                {
                    // The string is passed by ref, so the validator may rewrite it; the rewritten
                    // value is then used for the order-number lookup below and for every later
                    // provider.
                    if (NumberValidator.IsValidSerialNumber(ref serialOrOrderNumber))
                    {
                        var (erpWebServiceError, order) = await erpProvider.ReadOrderFromSerialNumberAsync(serialOrOrderNumber);

                        // A web-service error moves straight to the next provider without trying
                        // the order-number lookup on this one.
                        if (IsWebServiceError(erpWebServiceError, out ERPError erpError))
                            continue;

                        if (order != null)
                        {
                            SortPositions(order);
                            return new ERPResultOrder(ERPError.OK, order, false);
                        }
                    }

                    // Reached when the input is not a valid serial number or the serial lookup
                    // found nothing; on success FromOrder is true.
                    var (erpWebServiceError2, order2) = await erpProvider.ReadOrderFromOrderNumberAsync(serialOrOrderNumber);
                    
                    if (IsWebServiceError(erpWebServiceError2, out ERPError erpError2))
                        continue;
                    
                    if (order2 != null)
                    {
                        SortPositions(order2);
                        return new ERPResultOrder(ERPError.OK, order2, true);
                    }
                }
                catch (Exception ex)
                {
                    // This also catches the ArgumentOutOfRangeException that IsWebServiceError
                    // throws for unmapped codes, and the loop continues with the next provider.
                    Log.Error(ex);
                }
            }
            // Also returned when every provider failed with a web-service error, so the specific
            // error is not reported.
            return new ERPResultOrder(ERPError.SerialOrOrderNotFound);
        }

        /// <summary>
        /// Writes a lifecycle event on change of the serialnumber dependend state. 
        /// </summary>
        public async Task<ERPResult> WriteLifecycleEventAsync(string serialNumber, ERPActionType actionType, IDictionary<uint, string> values, string serviceOrderNumberAsInt, int actionNumber, int companyId)
        {
            // Writes go to the first provider only, which is V2 when the service was built without
            // a version.
            var provider = ERPProviders.First();
            bool success;

            try
            {
                // Each key/value pair becomes a provider-specific parameter object before the
                // call.
                var valueList = values.Select(value => provider.CreateConfigParamValue(value.Key, value.Value)).ToList();
                ERPWebServiceError error;
                (error, success) = await provider.WriteLifecycleEventAsync(serialNumber, actionType, valueList, serviceOrderNumberAsInt, actionNumber, companyId);
                // Returns an ERPResultOrder with no order, which callers see as a plain ERPResult
                // carrying the mapped error.
                if (IsWebServiceError(error, out ERPError erpError))
                    return new ERPResultOrder(erpError);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ERPResult(ERPError.UnknownError, ex);
            }
            // A call that reports no web-service error but no success still ends as UnknownError,
            // though without an exception.
            return success ? new ERPResult(ERPError.OK) : new ERPResult(ERPError.UnknownError);
        }

        /// <summary>
        /// Gets company infos for the given webservice. 
        /// </summary>
        public async Task<ERPResultCompanyInfos> GetCompaniesAsync()
        {
            var provider = ERPProviders.First();
            try
            {
                var (error, companyInfos) = await provider.GetCompaniesAsync();
                if (IsWebServiceError(error, out ERPError erpError))
                    return new ERPResultCompanyInfos(erpError);

                return new ERPResultCompanyInfos(ERPError.OK, companyInfos);
            }
            catch (Exception ex)
            {
                // Unlike the order methods, the exception is returned in the result without being
                // logged.
                return new ERPResultCompanyInfos(ERPError.UnknownError, ex);
            }
        }

        /// <summary>
        /// Relevant to use ActionNumber in writing. 
        /// </summary>
        public async Task<ERPResultActions> GetActionsAsync()
        {
            var provider = ERPProviders.First();
            try
            {
                var (error, actions) = await provider.GetActionsAsync();
                if (IsWebServiceError(error, out var erpError))
                    return new ERPResultActions(erpError);

                return new ERPResultActions(ERPError.OK, actions);
            }
            catch (Exception ex)
            {
                return new ERPResultActions(ERPError.UnknownError, ex);
            }
        }

        /// <summary>
        /// Returns true for any code other than OK and maps it to the matching ERPError. A code
        /// other than OK or RequestedUrlNotAvailable throws ArgumentOutOfRangeException. The write
        /// and lookup methods turn that exception into UnknownError, while ReadOrderAsync logs it
        /// and tries the next provider.
        /// </summary>
        private bool IsWebServiceError(ERPWebServiceError erpWebServiceError, out ERPError erpError)
        {
            erpError = erpWebServiceError switch
            {
                ERPWebServiceError.OK => ERPError.OK,
                ERPWebServiceError.RequestedUrlNotAvailable => ERPError.RequestedUrlNotAvailable,
                _ => throw new ArgumentOutOfRangeException(nameof(erpWebServiceError), erpWebServiceError, null),
            };
            return erpWebServiceError != ERPWebServiceError.OK;
        }

        private void SortPositions(ERPOrder order)
        {
            // Moves the first position accepted by IsTigronControl to the front, and the others
            // keep their order. For example, positions [A, B, C] where only C matches become [C,
            // A, B]. Nothing changes when no position matches.
            var gravel = order.Positions.FirstOrDefault(x => ArticleNameHelper.IsTigronControl(x.ArticleName));
            if (gravel != null)
            {
                order.Positions.Remove(gravel);
                order.Positions.Insert(0, gravel);
            }
        }
    }
}
