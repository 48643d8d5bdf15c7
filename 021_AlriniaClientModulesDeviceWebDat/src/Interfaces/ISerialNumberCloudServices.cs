using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces
{
    /// <summary>
    /// Serial number checks against the device web data service.
    /// </summary>
    public interface ISerialNumberCloudServices
    {
        Action<SerialNumberStates> SerialNumberValidationFinished { get; set; }

        bool IsValidating { get; }

        Task<DeviceWebDataResultOrderNumber> GetOrderNumberAsync(string serialNumber, CancellationToken ct = default);

        Task<SerialNumber> ValidateSerialNumber(SerialNumber serialNumber);

        Task<DeviceWebDataResultSerialinfo> GetSerialNrInfo(string serialNumber, CancellationToken cancellationToken);
    }
}
