using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Common.Cloud.Provider.Interfaces
{
  /// <summary>
  /// Device, group, note, snapshot and media-file operations of a cloud provider.
  /// </summary>
  public interface ICloudProviderDevice
  {
    Task<CloudResultUploadSnapshot> UploadSnapshotAsync(string filePath, string groupIdToAddTo = null);
    Task<CloudResultGetDevices> GetDevicesAsync(string serialNumber = null);
    Task<CloudResultGetDeviceGroup> GetDeviceGroupAsync(string groupId, CancellationToken ct = default);
    Task<CloudResultGetDeviceGroups> GetDeviceGroupsAsync(string groupName = null, CancellationToken ct = default);
    Task<CloudResult> DeleteGroupAsync(string groupId, bool deleteDevices, CancellationToken ct = default);
    Task<CloudResultAdd> AddOrUpdateDeviceGroupAsync(CloudGroup group, CancellationToken ct = default);
    Task<CloudResult> DeviceExists(string serialNumber);
    Task<CloudResultGetDevice> GetDeviceAsync(string deviceId, CancellationToken ct = default);
    Task<CloudResultGetDevices> GetDevicesForGroupAsync(string parentGroupId, bool recursive, CancellationToken ct = default);
    Task<CloudResultAdd> AddDeviceAsync(CloudDevice device, CancellationToken ct = default);
    Task<CloudResultGetDevice> UpdateDeviceAsync(CloudDevice cloudDevice, CancellationToken ct = default);
    Task<CloudResult> DeleteDeviceAsync(string deviceId, CancellationToken ct = default);
    Task<CloudResultGetNotes> GetNotesForDeviceAsync(string deviceId, CancellationToken ct = default);
    Task<CloudResultAddNote> AddNoteToDeviceAsync(string deviceId, string message, CancellationToken ct = default);
    Task<CloudResultGetSnapshots> GetSnapshotsAsync(string deviceId, CancellationToken ct = default);
    Task<CloudResult> PostGeoPositionAsync(string serialNumber, double longitude, double latitude, double altitude);
    Task<CloudResult> DeleteNoteAsync(string deviceId, string noteId, CancellationToken ct = default);
    Task<CloudResult> DeleteMediaFileAsync(string deviceId, string mediaFileId, CancellationToken ct = default);
    Task<CloudResultGetDeviceMediafile> GetMediaFileAsync(string mediaFileId, CancellationToken ct = default);
    Task<CloudResultAddDeviceMediafile> AddMediaFileAsync(string deviceId, string fileName, bool? resumable, FileParameter fileParameter, CancellationToken ct = default);
  }
}
