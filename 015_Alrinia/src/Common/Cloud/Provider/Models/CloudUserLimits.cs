namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side copy of the server's per-user limits (see UserLimitsMapper).
  /// </summary>
  public class CloudUserLimits
  {
    public double? ByteLimitForMediaFile { get; set; }
    public double? TotalByteLimitForMediaFiles { get; set; }
    public double? ServicesCaseLimitForDay { get; set; }
    public double? DevicesLimitForUser { get; set; }
    public double? SnapshotsLimitForDevice { get; set; }
    public double? ByteLimitForSnapshotFile { get; set; }
    public double? GroupsLimitForUser { get; set; }
    public string AdGroupId { get; set; }
  }
}
