/*
 * Gives the app its device web data calls by forwarding each request to a provider built once in
 * the constructor from DeviceWebDataProviderFactory, using WebServiceVersion.V2, the cloud user's
 * token method and the shared logger. Each public method first reads IsOnline. When the
 * connectivity service reports offline, the method returns a result carrying ClientIsOffline and
 * does not call the provider. Otherwise it awaits the provider's result and returns it unchanged,
 * and any exception the provider throws reaches the caller. The two methods that take a free
 * number use NumberValidator to decide whether to send it as a serial number or as an order
 * number.
 */
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Network;
using Alrinia.Common.DeviceWebData.Provider;
using Alrinia.Common.DeviceWebData.Provider.Interfaces;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service
{
    /// <summary>
    ///     Stellt die Datenwebdienste für die App zur Verfügung
    /// </summary>
    public class DeviceWebDataService : IDeviceWebDataService
    {
        /// <summary>
        /// This is optional; when it is null, the service treats itself as always online.
        /// </summary>
        private readonly IInternetConnectivityService _internetConnectivityService;
        private readonly IDeviceWebDataProvider _provider;
        private const int DEFAULT_TIME_OUT = 600000; //Set a default timeout of 10 minutes

        public DeviceWebDataService(CloudUser cloudUser,
            IInternetConnectivityService internetConnectivityService = null)
        {
            CloudUser = cloudUser;
            _internetConnectivityService = internetConnectivityService;
            // The GetAccessTokenAsync method is handed over rather than a token, so the provider
            // can obtain tokens through the user instead of holding a fixed one; a null cloudUser
            // makes this line throw.
            _provider = DeviceWebDataProviderFactory.Create(WebServiceVersion.V2, cloudUser.GetAccessTokenAsync,
                Logger.Common.Logic.Logger.Instance);
        }

        public CloudUser CloudUser { get; }

        /// <summary>
        /// This is evaluated again on every call, so a change in connectivity takes effect on the
        /// next request; with no connectivity service it is true.
        /// </summary>
        private bool IsOnline => _internetConnectivityService?.GetIsOnline() ?? true;

        /// <summary>
        ///     Gibt die verfügbaren Dateien als Gruppe zurück. Die Anzahl liegt bei 0 oder > 0;
        /// </summary>
        public async Task<DeviceWebDataResultOrder> GetAvailableDocsAsync(string orderOrDeviceNo,
            DeviceWebDataLanguageEnum lang,
            CancellationToken ct = default, int timeout = DEFAULT_TIME_OUT)
        {
            if (!IsOnline)
            {
                return new DeviceWebDataResultOrder(DeviceWebDataResultType.ClientIsOffline);
            }

            // Anything the serial number check rejects is sent as an order number, so a malformed
            // serial number becomes an order number request rather than a local error.
            var numberType = RequestNumberType.OrderNumber;
            if (Alrinia.Common.General.Actuator.NumberValidator.IsValidSerialNumber(orderOrDeviceNo))
            {
                numberType = RequestNumberType.SerialNumber;
            }

            // The timeout is the caller's value or DEFAULT_TIME_OUT, which is 600000 ms.
            return await _provider.GetAvailableDocsAsync(orderOrDeviceNo, numberType, lang, ct, timeout);
        }

        public async Task<DeviceWebDataResultType> CheckNumberAsync(string number, CancellationToken ct = default,
            int timeoutInMilliseconds = DEFAULT_TIME_OUT)
        {
            if (!IsOnline)
            {
                return DeviceWebDataResultType.ClientIsOffline;
            }

            var numberType = RequestNumberType.OrderNumber;
            if (Alrinia.Common.General.Actuator.NumberValidator.IsValidSerialNumber(number))
            {
                numberType = RequestNumberType.SerialNumber;
            }

            // The number type is chosen as in GetAvailableDocsAsync; the provider returns a bare
            // result type, which SerialNumberCloudServices maps to serial number states.
            return await _provider.CheckNumberAsync(number, numberType, ct, timeoutInMilliseconds);
        }

        public async Task<DeviceWebDataResultDocument> GetDocumentForUrlAsync(
            DeviceWebDataDocumentType webData, CancellationToken ct = default,
            int timeoutInMilliseconds = DEFAULT_TIME_OUT)
        {
            if (!IsOnline)
            {
                return new DeviceWebDataResultDocument(DeviceWebDataResultType.ClientIsOffline);
            }

            return await _provider.GetDocumentForUrlAsync(webData, ct, timeoutInMilliseconds);
        }

        /// <summary>
        ///     Bestimmt Serialnummer Informationen
        /// </summary>
        public async Task<DeviceWebDataResultSerialinfo>
            GetSerialInfo(string serialNumber, CancellationToken ct, int timeoutInMilliseconds = DEFAULT_TIME_OUT)
        {
            // Unlike the two number methods, this one passes the serial number through without a
            // local format check.
            if (!IsOnline)
            {
                return new DeviceWebDataResultSerialinfo(DeviceWebDataResultType.ClientIsOffline);
            }

            return await _provider.GetSerialInfo(serialNumber, ct, timeoutInMilliseconds);
        }

        /// <summary>
        ///     Erzeuge CRM Case
        /// </summary>
        public async Task<DeviceWebDataResultOpenCRMCase> OpenCRMCase(DeviceWebDataCRMCase crmCase, CancellationToken ct
            , int timeoutInMilliseconds = DEFAULT_TIME_OUT)
        {
            if (!IsOnline)
            {
                return new DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType.ClientIsOffline);
            }

            return await _provider.OpenCRMCase(crmCase, ct, timeoutInMilliseconds);
        }

        /// <summary>
        ///     Ermittelt die Orderummer aus der Seriennummer
        /// </summary>
        /// <param name="timeoutInMilliseconds">Timeout in Millisekunden</param>
        public async Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct,
            int timeoutInMilliseconds = DEFAULT_TIME_OUT)
        {
            if (!IsOnline)
            {
                return new DeviceWebDataResultOrderNumber(DeviceWebDataResultType.ClientIsOffline);
            }

            return await _provider.GetOrderNumberAsync(serialNumber, ct, timeoutInMilliseconds);
        }
    }
}
