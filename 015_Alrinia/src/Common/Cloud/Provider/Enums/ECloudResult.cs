namespace Alrinia.Common.Cloud.Provider.Enums
{
  /// <summary>
  /// Outcome code of every cloud call; only OK counts as success (see CloudResult.IsOK).
  /// </summary>
  public enum ECloudResult
  {
    Undefined,
    OK,
    /// <summary>Same value as OK, under the spelling the login code compares with.</summary>
    Ok = OK,
    UnknownError,
    UnknownStatusCode,
    Timeout,
    BadRequest,
    UserIsNotAuthenticated,
    UserIsNotAuthorized,
    NotFound,
    Conflict,
    InternalServerError,
    FileExtensionNotMatchingContent,
    SnapshotAlreadyExists,
    SnapshotInvalid,
    UserAlreadyExists,
    PasswordDoesntMatchSpecifications,
    PreviousEnteredPasswordIsNotCorrect,
    Broken,
    NotLoggedIn,
    InvalidUsernameOrPassword,
    EmailNotVerified,
    EmailAlreadyVerified,
    OfflineFailed,
    TokenExpired,
    // Results the snapshot upload and service requests of CDT2 (017) report: an upload that failed
    // or was cancelled, a wrong upload configuration (no snapshot selected), snapshots or devices
    // deleted meanwhile, and a SignalR timeout of a service request.
    Failed,
    Canceled,
    WrongConfiguration,
    SnapshotsDeleted,
    DevicesDeleted,
    SignalrTimeout,
  }
}
