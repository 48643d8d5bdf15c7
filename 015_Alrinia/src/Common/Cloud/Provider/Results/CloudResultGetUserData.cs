/*
 * Outcome of reading user data, carrying the mapped CloudUserData, or null on failure, with the
 * result code.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultGetUserData:CloudResult
  {
    public CloudResultGetUserData(ECloudResult result, CloudUserData userData) : base(result)
    {
      UserData = userData;
    }

    public CloudUserData UserData { get; set; }
  }
}
