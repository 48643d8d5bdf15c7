using System;
using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.DataContracts;

namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side model of a cloud device (see DeviceMapper).
  /// </summary>
  public class CloudDevice
  {
    public string Id { get; set; }
    public string Name { get; set; }
    public string InventoryNumber { get; set; }
    public string SerialNumber { get; set; }
    public string Type { get; set; }
    public string Product { get; set; }
    public string Manufacturer { get; set; }
    public string Kks { get; set; }
    public string OwnerId { get; set; }
    public string ParentGroupId { get; set; }
    public bool IsAlriniaDevice { get; set; }
    public bool IsLiveDataDevice { get; set; }
    /// <summary>When set on create, the server takes the KKS from the device's snapshot.</summary>
    public bool? UseKksFromSnapshot { get; set; }
    public List<Kpi> KpiList { get; set; }
    public List<Snapshot> SnapshotFiles { get; set; }
    public List<MediaFileRef> MediaFiles { get; set; }
    public GeoLocation GeoLocation { get; set; }
    public double? OverallKpi { get; set; }
    public DateTimeOffset? CreatedAt { get; set; }
    public DateTimeOffset? LastModifiedAt { get; set; }
    public bool? HasNewNotes { get; set; }
    public string Recommendation { get; set; }
    public MaintenanceInterval MaintenanceInterval { get; set; }
  }
}
