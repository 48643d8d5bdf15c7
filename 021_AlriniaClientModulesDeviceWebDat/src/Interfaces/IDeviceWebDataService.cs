using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces
{
    /// <summary>
    /// The device web data calls the app makes; each answers ClientIsOffline when the client is offline.
    /// </summary>
    public interface IDeviceWebDataService
    {
        Task<DeviceWebDataResultOrder> GetAvailableDocsAsync(string orderOrDeviceNo, DeviceWebDataLanguageEnum lang,
            CancellationToken ct = default, int timeout = 600000);

        Task<DeviceWebDataResultType> CheckNumberAsync(string number, CancellationToken ct = default,
            int timeoutInMilliseconds = 600000);

        Task<DeviceWebDataResultDocument> GetDocumentForUrlAsync(DeviceWebDataDocumentType webData,
            CancellationToken ct = default, int timeoutInMilliseconds = 600000);

        Task<DeviceWebDataResultSerialinfo> GetSerialInfo(string serialNumber, CancellationToken ct,
            int timeoutInMilliseconds = 600000);

        Task<DeviceWebDataResultOpenCRMCase> OpenCRMCase(DeviceWebDataCRMCase crmCase, CancellationToken ct,
            int timeoutInMilliseconds = 600000);

        Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct,
            int timeoutInMilliseconds = 600000);
    }
}
