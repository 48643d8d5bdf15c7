using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  /// <summary>
  /// Outcome of a snapshot upload: the local file that was sent and, on success, the cloud device
  /// it was filed under.
  /// </summary>
  public class CloudResultUploadSnapshot : CloudResult
  {
    public CloudResultUploadSnapshot(ECloudResult result, string filePath, string deviceId, string serialNumber) : base(result)
    {
      FilePath = filePath;
      DeviceId = deviceId;
      SerialNumber = serialNumber;
    }

    public string FilePath { get; }

    public string DeviceId { get; }

    public string SerialNumber { get; }
  }
}
