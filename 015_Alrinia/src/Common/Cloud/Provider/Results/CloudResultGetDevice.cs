/*
 * Outcome of reading one device, carrying the CloudDevice, which may be null, next to the base
 * result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetDevice : CloudResult
  {
    public CloudResultGetDevice(ECloudResult result, CloudDevice device) : base(result)
    {
      Device = device;
    }

    public CloudDevice Device { get; set; }
  }

}
