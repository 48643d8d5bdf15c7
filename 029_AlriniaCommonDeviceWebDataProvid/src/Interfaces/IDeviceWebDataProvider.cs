using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;

namespace Alrinia.Common.DeviceWebData.Provider.Interfaces
{
    /// <summary>
    /// Calls of the documentation web service, one implementation per service version.
    /// </summary>
    public interface IDeviceWebDataProvider
    {
        Task<DeviceWebDataResultOrder> GetAvailableDocsAsync(string orderOrDeviceNo, RequestNumberType numberType,
            DeviceWebDataLanguageEnum lang, CancellationToken ct, int timeoutInMilliseconds);

        Task<DeviceWebDataResultType> CheckNumberAsync(string number, RequestNumberType type, CancellationToken ct,
            int timeoutInMilliseconds);

        Task<DeviceWebDataResultDocument> GetDocumentForUrlAsync(DeviceWebDataDocumentType webData, CancellationToken ct,
            int timeoutInMilliseconds);

        Task<DeviceWebDataResultSerialinfo> GetSerialInfo(string serialNumber, CancellationToken ct, int timeoutInMilliseconds);

        Task<DeviceWebDataResultOpenCRMCase> OpenCRMCase(DeviceWebDataCRMCase crmCase, CancellationToken ct, int timeoutInMilliseconds);

        Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct, int timeoutInMilliseconds);
    }
}
