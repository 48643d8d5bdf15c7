/*
 * Outcome of reading one device group, carrying the CloudGroup next to the base result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetDeviceGroup : CloudResult
  {
    public CloudResultGetDeviceGroup(ECloudResult result, CloudGroup group) : base(result)
    {
      Group = group;
    }

    public CloudGroup Group { get; set; }
  }
}
