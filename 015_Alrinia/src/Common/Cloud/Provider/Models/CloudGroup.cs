using System.Collections.Generic;

namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side model of a cloud device group (see GroupMapper).
  /// </summary>
  public class CloudGroup
  {
    public string Id { get; set; }
    public string OwnerId { get; set; }
    public string Name { get; set; }
    public string ParentGroupId { get; set; }
    public double AvgUptime { get; set; }
    public List<string> ChildGroupIds { get; set; }
    public double CountDevices { get; set; }
    public bool HasNewNoteInDevices { get; set; }
    public bool IsAddGroupTile { get; set; }
    public string ColorForMaintenance { get; set; }
    public bool IsMaintenanceRequired { get; set; }
  }
}
