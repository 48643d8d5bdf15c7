/*
 * Holds one file that failed to upload with its error text, and renders both as a dash-prefixed
 * name line followed by a tab-indented error line.
 */
using System;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudFailedFileUpload
  {
    public CloudFailedFileUpload(string fileName, string error)
    {
      FileName = fileName;
      ErrorMessage = error;
    }

    public string FileName { get; }

    public string ErrorMessage { get; }

    public override string ToString()
    {
     return "- "+FileName + Environment.NewLine + "\t "+ ErrorMessage;
    }
  }
}
