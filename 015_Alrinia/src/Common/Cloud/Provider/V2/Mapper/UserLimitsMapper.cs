/*
 * Copies the eight limit fields, byte limits for media and snapshot files, daily service case
 * count, device, snapshot and group counts, and AdGroupId, between the API UserLimits contract and
 * CloudUserLimits, the same fields in both directions.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.V2.Mapper
{
  public static class UserLimitsMapper
  {
    public static CloudUserLimits Map(this UserLimits value)
    {
      // Used when reading a user; a null source throws on its first member access because nothing
      // checks for null.
      return new CloudUserLimits()
      {
        ByteLimitForMediaFile = value.ByteLimitForMediaFile,
        TotalByteLimitForMediaFiles = value.TotalByteLimitForMediaFiles,
        ServicesCaseLimitForDay = value.ServicesCaseLimitForDay,
        DevicesLimitForUser = value.DevicesLimitForUser,
        SnapshotsLimitForDevice = value.SnapshotsLimitForDevice,
        ByteLimitForSnapshotFile = value.ByteLimitForSnapshotFile,
        GroupsLimitForUser = value.GroupsLimitForUser,
        AdGroupId = value.AdGroupId,
      };
    }

    public static UserLimits Map(this CloudUserLimits value)
    {
      // The reverse copy; both overloads are named Map and are told apart only by the type they
      // extend.
      return new UserLimits()
      {
        ByteLimitForMediaFile = value.ByteLimitForMediaFile,
        TotalByteLimitForMediaFiles = value.TotalByteLimitForMediaFiles,
        ServicesCaseLimitForDay = value.ServicesCaseLimitForDay,
        DevicesLimitForUser = value.DevicesLimitForUser,
        SnapshotsLimitForDevice = value.SnapshotsLimitForDevice,
        ByteLimitForSnapshotFile = value.ByteLimitForSnapshotFile,
        GroupsLimitForUser = value.GroupsLimitForUser,
        AdGroupId = value.AdGroupId,
      };
    }
  }
}
