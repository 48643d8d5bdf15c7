/*
 * Base outcome of every cloud call: an ECloudResult code, an optional exception set after
 * construction, and two flags where any code other than OK counts as an error.
 */
using System;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResult
  {

    public CloudResult(ECloudResult result)
    {
      Result = result;
    }

    public Exception Exception { get; set; }

    public ECloudResult Result { get; }
    public bool IsOK => Result == ECloudResult.OK;
    public bool HasError => Result != ECloudResult.OK;
  }
}
