using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  /// <summary>
  /// Outcome of the check whether a device has a maintenance interval.
  /// </summary>
  public class CloudResultMaintenanceIntervalExists : CloudResult
  {
    public CloudResultMaintenanceIntervalExists(ECloudResult result, bool exists) : base(result)
    {
      Exists = exists;
    }

    public bool Exists { get; set; }
  }
}
