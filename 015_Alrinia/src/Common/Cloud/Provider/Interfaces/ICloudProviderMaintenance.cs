using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Common.Cloud.Provider.Interfaces
{
  /// <summary>
  /// Maintenance-interval operations of a cloud provider, keyed by device serial number.
  /// </summary>
  public interface ICloudProviderMaintenance
  {
    Task<CloudResultMaintenanceIntervalExists> CheckIntervalExistsAsync(string serialNumber);
    Task<CloudResultMaintenanceInterval> GetIntervalAsync(string serialNumber);
    Task<CloudResultMaintenanceIntervalCompleted> GetIntervalCompletedAsync(string serialNumber);
    Task<CloudResultMaintenanceInterval> CreateIntervalAsync(MaintenanceSnapshotCreationModel creationModel, string snapshotFilePath);
    Task<CloudResultMaintenanceInterval> CreateIntervalAsync(MaintenanceIntervalCreationModel creationModel);
    Task<CloudResultMaintenanceInterval> ChangeIntervalAsync(MaintenanceInterval interval);
    Task<CloudResult> DeleteIntervalAsync(string serialNumber);
  }
}
