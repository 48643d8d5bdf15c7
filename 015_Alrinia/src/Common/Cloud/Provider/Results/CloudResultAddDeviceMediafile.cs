/*
 * Outcome of adding a media file to a device, carrying the resulting CloudMediaFile next to the
 * base result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultAddDeviceMediafile : CloudResult
  {
    public CloudResultAddDeviceMediafile(ECloudResult result, CloudMediaFile mediaFile) : base(result)
    {
      MediaFile = mediaFile;
    }

    public CloudMediaFile MediaFile { get; set; }
  }
}
