/*
 * Outcome of a maintenance interval call, carrying the MaintenanceInterval contract next to the
 * base result code.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultMaintenanceInterval : CloudResult
  {
    public CloudResultMaintenanceInterval(ECloudResult result, MaintenanceInterval interval) : base(result)
    {
      MaintenanceInterval = interval;
    }

    public MaintenanceInterval MaintenanceInterval { get; set; }
  }
}
