/*
 * Extends the base outcome with the Id string that an add call hands back on success.
 */
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.Common.Cloud.Provider.Results
{
  public class CloudResultAdd : CloudResult
  {

    public CloudResultAdd(ECloudResult result, string id) : base(result)
    {
      Id = id;
    }

    public string Id { get; set; }
  }
}
