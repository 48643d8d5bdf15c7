using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Results;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    /// <summary>
    /// The device operations the firmware update needs; each one reports success or failure as a
    /// result object instead of throwing.
    /// </summary>
    public interface IFirmwareDeviceService
    {
        string SerialNumber { get; }

        bool IsConnected { get; }

        DeviceIdentType DeviceIdentType { get; }

        string DataDefinitionVersion { get; }

        Task<CommonResult> WriteCopyDownloadAsync();

        Task<CommonResult> WriteResetAsync();

        Task<CommonResult> DisconnectDeviceAsync();

        Task<CommonResult> WriteCreateDirectoryAsync(string folder);

        Task<CommonResult> WriteDeleteDirectoryAsync(string downloadFolderName);

        Task<FirmwareDirectoryInfoResult> ReadDirectoryInfoAsync(string path);

        Task<FirmwareReadIntResult> ReadIntDataObjectValueAsync(int id, DataObjectType parameter, int defaultValue);

        Task<FirmwareReadStringResult> ReadStringDataObjectValueAsync(int id, DataObjectType parameter, string defaultValue);

        bool DataObjectExists(string id);

        Task<CommonResult> WriteFileAsync(byte[] data, string deviceFilePath, FirmwareProgressHandler progressInPercent,
            CancellationToken cancelToken);
    }
}
