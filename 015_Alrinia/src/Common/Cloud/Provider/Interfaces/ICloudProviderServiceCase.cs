using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Common.Cloud.Provider.Interfaces
{
  /// <summary>
  /// Service-case operations of a cloud provider.
  /// </summary>
  public interface ICloudProviderServiceCase
  {
    Task<CloudResultAddServiceCase> PostAddServiceCaseAsync(ServiceCaseParam serviceCaseParam, CancellationToken ct = default(CancellationToken));
    Task<CloudResult> PostUploadFileAsync(string deviceId, string serviceCaseId, string fileName, Stream stream, CancellationToken ct = default(CancellationToken));
  }
}
