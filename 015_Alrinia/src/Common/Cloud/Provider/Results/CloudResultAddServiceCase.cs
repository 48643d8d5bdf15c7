using System.Collections.Generic;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  /// <summary>
  /// Service-case outcome. The optional lists stay null unless a failure path fills them.
  /// </summary>
  public class CloudResultAddServiceCase : CloudResultAdd
  {
    public CloudResultAddServiceCase(ECloudResult result,  FileResponseCodeCode? fileResponseCode, 
      string id,
      List<string> invalidSerialNumbers = null, 
      List<string> serverErrors = null, 
      ECloudResult uploadServiceRequestResult = ECloudResult.Undefined,
      List<CloudFailedFileUpload> failedFileUpload = null) : base(result,id)
    {
      FileResponseCode = fileResponseCode;
      InvalidSerialNumbers = invalidSerialNumbers;
      ServerErrors = serverErrors;
      UploadServiceRequestResult = uploadServiceRequestResult;
      FailedFileUploads = failedFileUpload;
    }

   /// <summary>
   /// Error Code 
   /// </summary>
    public FileResponseCodeCode? FileResponseCode { get;  }

    /// <summary>
    /// Serial number is not part of user group
    /// </summary>
    public List<string> InvalidSerialNumbers { get; }

    /// <summary>
    /// Any other server error
    /// </summary>
    public List<string> ServerErrors { get; }

    /// <summary>
    /// Upload Service Request Status
    /// </summary>
    public ECloudResult UploadServiceRequestResult { get; }

    /// <summary>
    /// A list of files which couldn't uploaded
    /// </summary>
    public List<CloudFailedFileUpload> FailedFileUploads { get; }
  }

}
