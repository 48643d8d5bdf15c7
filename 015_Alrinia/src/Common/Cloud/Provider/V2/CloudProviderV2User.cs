/*
 * Wraps the user-account calls of the cloud API: reading and updating the profile, registration,
 * verification and password-reset mails, password change and account deletion. Each method gets
 * the client from the base provider, maps between CloudUserData and the API types through the
 * mapper extensions, and turns exceptions into a CloudResult via GetError, keeping the exception
 * on the result. Registration and password change first translate specific HTTP status codes or
 * message text into dedicated result codes before falling back to GetError.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.Cloud.Provider.V2.Mapper;

namespace Alrinia.Common.Cloud.Provider.V2
{
  public class CloudProviderV2User : CloudProviderV2, ICloudProviderUser
  {

    public CloudProviderV2User(Func<Task<string>> getToken, string baseUrl = null) : base(getToken, baseUrl)
    {

    }

    public async Task<CloudResult> UpdateUserDataAsync(CloudUserData cloudUserData, CancellationToken ct = new CancellationToken())
    {
      try
      {
        var client = await GetCloudClientAsync();
        // The profile is sent as a UserParam, which carries Id and Company but no password.
        await client.PatchUpdateloggedinuserpropertiesAsync(cloudUserData.MapToUserParam(), ct);
        return new CloudResult(ECloudResult.OK);
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) { Exception = ex };
      }

    }

    /// <summary>
    /// Asks the server to send the verification mail again; success has no payload beyond the OK
    /// code.
    /// </summary>
    public async Task<CloudResult> ResendVerificationMailAsync(CancellationToken ct)
    {
      try
      {
        var client = await GetCloudClientAsync();
        await client.GetResendverificationmailAsync(ct);
        return new CloudResult(ECloudResult.OK);
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) { Exception = ex };
      }
    }

    public async Task<CloudResult> DeleteUserAccountAsync(CancellationToken ct)
    {
      try
      {
        var client = await GetCloudClientAsync();
        // Deletion is two requests in order: a delete token is fetched first and must be handed to
        // the delete call; if the token request fails, the delete request is never sent.
        var tokenResult = await client.GetDeleteTokenAsync(ct);
        await client.DeleteDeleteUserAsync(tokenResult.DeleteToken, ct);
        return new CloudResult(ECloudResult.OK);
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) {Exception = ex};
      }
    }

    public async Task<CloudResultGetUserData> GetUserDataAsync(CancellationToken ct)
    {
      try
      {
        var client = await GetCloudClientAsync();
        var result = await client.GetGetloggedinuserinfoAsync(ct);
        // The API user, including its limits, is converted to CloudUserData; on failure the result
        // carries null user data.
        return new CloudResultGetUserData(ECloudResult.OK, result.Map());
      }
      catch (Exception e)
      {
        return new CloudResultGetUserData(GetError(e),null) {Exception = e};
      }
    }

    public async Task<CloudResult> RegisterUserAsync(CloudUserData cloudUserData, CancellationToken ct = new CancellationToken())
    {
      try
      {
        var client = await GetCloudClientAsync();
        // Registration sends a CreateUserParam, which includes NewPassword but neither Id nor
        // Company.
        await client.PostCreatenewuserunregisteredAsync(cloudUserData.MapToCreateUserParam(), ct);
        return new CloudResult(ECloudResult.OK);
      }
      catch (ApiException ex)
      {
        // Status 403 is reported as an existing user and 412 as a password that fails the rules;
        // any other API status falls back to GetError.
        switch (ex.StatusCode)
        {
          case (int)HttpStatusCode.Forbidden:
            return new CloudResult(ECloudResult.UserAlreadyExists) {Exception = ex};
          case (int)HttpStatusCode.PreconditionFailed:
            return new CloudResult(ECloudResult.PasswordDoesntMatchSpecifications) {Exception = ex};
          default:
            return new CloudResult(GetError(ex)) { Exception = ex };
        }
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) {Exception = ex};
      }
    }

    public async Task<CloudResult> ResetPasswordAsync(string userMail)
    {
      // The client is fetched before the try block, so a failure while getting it propagates as an
      // exception instead of coming back as an error result like in the other methods.
      var client = await GetCloudClientAsync();
      try
      {
        // The reset mail request goes out with only the mail address and no cancellation token.
        await client.PostSendresetpasswordmailanonymousAsync(new ResetUserPasswordRequestParam() { UserMail = userMail });
        return new CloudResult(ECloudResult.OK);
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) { Exception = ex };
      }

    }

    public async Task<CloudResult> ChangeUserPasswordAsync(string currentPassword, string newPassword)
    {
      try
      {
        var client = await GetCloudClientAsync();
        await client.PostChangeloggedinuserpasswordAsync(new ChangePasswordParam() { CurrentPassword = currentPassword, NewPassword = newPassword });
        return new CloudResult(ECloudResult.OK);
      }
      catch (ApiException ex)
      {
        // The result stays Undefined for any API status other than 400.
        var error = ECloudResult.Undefined;

        if (ex.StatusCode == (int) HttpStatusCode.BadRequest)
        {
          // A 400 is classified by case-sensitive text search of the exception message: "Wrong" is
          // tested first, so a message containing both words yields
          // PreviousEnteredPasswordIsNotCorrect; a message with only "complexity" yields
          // PasswordDoesntMatchSpecifications; anything else goes to GetError.
          if (ex.Message.Contains("Wrong"))
          {
            error = ECloudResult.PreviousEnteredPasswordIsNotCorrect;
          }
          else if(ex.Message.Contains("complexity"))
          {
            error = ECloudResult.PasswordDoesntMatchSpecifications;
          }
          else
          {
            error = GetError(ex);
          }
        }

        return new CloudResult(error){Exception = ex};
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) { Exception = ex };
      }
    }


  }
}
