/*
 * Outcome of a media file lookup, carrying only a download URL string next to the result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetDeviceMediafile : CloudResult
  {
    public CloudResultGetDeviceMediafile(ECloudResult result, string downloadUrl) : base(result)
    {
      DownloadUrl = downloadUrl;
    }

    public string DownloadUrl { get; set; }
  }

}
