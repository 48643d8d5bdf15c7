using System.Collections.Generic;
using System.IO;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  /// <summary>
  /// Service-case outcome that can also list local files that caused errors; ErrorFiles stays null
  /// until set.
  /// </summary>
  public class CloudResultCreateServiceCase : CloudResultAddServiceCase
  {
    public CloudResultCreateServiceCase(ECloudResult result, FileResponseCodeCode? fileResponseCode, string id) : base(result, fileResponseCode, id)
    {
    }

    public List<FileInfo> ErrorFiles { get; set; }
  }
}
