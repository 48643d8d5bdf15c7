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

    /// <summary>
    /// Carries over every field of the outcome of the service-case call itself (invalid serial
    /// numbers, server errors, exception), so the attachment upload can add its ErrorFiles.
    /// </summary>
    public CloudResultCreateServiceCase(CloudResultAddServiceCase addResult)
      : base(addResult.Result, addResult.FileResponseCode, addResult.Id, addResult.InvalidSerialNumbers,
             addResult.ServerErrors, addResult.UploadServiceRequestResult, addResult.FailedFileUploads)
    {
      Exception = addResult.Exception;
    }

    public List<FileInfo> ErrorFiles { get; set; }
  }
}
