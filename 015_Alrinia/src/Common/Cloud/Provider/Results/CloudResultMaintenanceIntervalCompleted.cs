using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  /// <summary>
  /// Outcome carrying the completed maintenance of a device, in the server contract type.
  /// </summary>
  public class CloudResultMaintenanceIntervalCompleted : CloudResult
  {
    public CloudResultMaintenanceIntervalCompleted(ECloudResult result, MaintenanceIntervalCompleted intervalCompleted) : base(result)
    {
      MaintenanceIntervalCompleted = intervalCompleted;
    }

    public MaintenanceIntervalCompleted MaintenanceIntervalCompleted { get; set; }
  }
}
