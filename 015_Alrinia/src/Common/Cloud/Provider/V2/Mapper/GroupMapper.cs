/*
 * Maps API Group contracts to CloudGroup models for display and reduces a CloudGroup back to the
 * GroupParam sent in group requests.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;
using System.Linq;

namespace Alrinia.Common.Cloud.Provider.V2.Mapper
{
  public static class GroupMapper
  {
    public static CloudGroup Map(this Group group)
    {
      // Missing numbers and flags default to 0 or false, ChildGroupIds is copied into a new list,
      // and the contract's IsMaintenaceRequired feeds IsMaintenanceRequired.
      return new CloudGroup()
      {
        Id = group.Id,
        OwnerId = group.OwnerId,
        Name = group.Name,
        ParentGroupId = group.ParentGroupId,
        AvgUptime = group.AvgUptime.GetValueOrDefault(),
        ChildGroupIds = group.ChildGroupIds.ToList(),
        CountDevices = group.CountDevices.GetValueOrDefault(),
        HasNewNoteInDevices = group.HasNewNoteInDevices.GetValueOrDefault(),
        IsAddGroupTile = group.IsAddGroupTile.GetValueOrDefault(),
        ColorForMaintenance = group.ColorForMaintenance,
        IsMaintenanceRequired = group.IsMaintenaceRequired.GetValueOrDefault()
      };
    }

    public static GroupParam MapToGroupParam(this CloudGroup group)
    {
      // Only Id, Name and ParentGroupId go back to the API; counts, flags and child ids are not
      // sent.
      return new GroupParam()
      {
        Id = group.Id,
        Name= group.Name,
        ParentGroupId = group.ParentGroupId,
      };
    }

  }
}
