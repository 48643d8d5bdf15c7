using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Common.Cloud.Provider.Interfaces
{
  /// <summary>
  /// User-account operations of a cloud provider.
  /// </summary>
  public interface ICloudProviderUser
  {
    Task<CloudResult> UpdateUserDataAsync(CloudUserData cloudUserData, CancellationToken ct = new CancellationToken());
    Task<CloudResult> ResendVerificationMailAsync(CancellationToken ct);
    Task<CloudResult> DeleteUserAccountAsync(CancellationToken ct);
    Task<CloudResultGetUserData> GetUserDataAsync(CancellationToken ct);
    Task<CloudResult> RegisterUserAsync(CloudUserData cloudUserData, CancellationToken ct = new CancellationToken());
    Task<CloudResult> ResetPasswordAsync(string userMail);
    Task<CloudResult> ChangeUserPasswordAsync(string currentPassword, string newPassword);
  }
}
