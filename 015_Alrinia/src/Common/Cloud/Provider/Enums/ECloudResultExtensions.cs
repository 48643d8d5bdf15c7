namespace Alrinia.Common.Cloud.Provider.Enums
{
  public static class ECloudResultExtensions
  {
    /// <summary>
    /// The message shown to the user for a cloud result, e.g. after a failed registration or
    /// password change.
    /// </summary>
    public static string GetText(this ECloudResult result)
    {
      switch (result)
      {
        case ECloudResult.OK:
          return "The request was successful.";
        case ECloudResult.Timeout:
          return "The cloud did not answer in time. Please check the internet connection and try again.";
        case ECloudResult.BadRequest:
          return "The cloud rejected the request as invalid.";
        case ECloudResult.UserIsNotAuthenticated:
        case ECloudResult.NotLoggedIn:
          return "You are not logged in to the cloud.";
        case ECloudResult.UserIsNotAuthorized:
          return "Your user account is not authorized for this request.";
        case ECloudResult.NotFound:
          return "The requested item was not found in the cloud.";
        case ECloudResult.Conflict:
          return "The request conflicts with data already stored in the cloud.";
        case ECloudResult.InternalServerError:
          return "The cloud reported an internal error. Please try again later.";
        case ECloudResult.FileExtensionNotMatchingContent:
          return "The file extension does not match the file content.";
        case ECloudResult.SnapshotAlreadyExists:
          return "This snapshot already exists in the cloud.";
        case ECloudResult.SnapshotInvalid:
          return "The snapshot is invalid.";
        case ECloudResult.UserAlreadyExists:
          return "A user account with this e-mail address already exists.";
        case ECloudResult.PasswordDoesntMatchSpecifications:
          return "The password does not meet the password rules.";
        case ECloudResult.PreviousEnteredPasswordIsNotCorrect:
          return "The current password is not correct.";
        case ECloudResult.InvalidUsernameOrPassword:
          return "The user name or the password is not correct.";
        case ECloudResult.EmailNotVerified:
          return "The e-mail address has not been verified yet.";
        case ECloudResult.EmailAlreadyVerified:
          return "The e-mail address has already been verified.";
        case ECloudResult.OfflineFailed:
          return "The offline permissions could not be used.";
        case ECloudResult.TokenExpired:
          return "The login has expired. Please log in again.";
        case ECloudResult.Broken:
          return "The connection to the cloud is broken.";
        case ECloudResult.UnknownStatusCode:
          return "The cloud answered with an unknown status.";
        default:
          return "An unknown error occurred.";
      }
    }
  }
}
