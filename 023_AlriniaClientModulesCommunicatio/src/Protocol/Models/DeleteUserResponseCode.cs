namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
/// <summary>
/// Undefined holds zero so a reply lacking this field is never taken for Success.
/// </summary>
public enum DeleteUserResponseCode {
  /// <summary>
  ///In Response messages the first element of the enum must be zero by convention.
  /// </summary>
  [global::Google.Protobuf.Reflection.OriginalName("DeleteUserResponseCode_Undefined")] Undefined = 0,
  [global::Google.Protobuf.Reflection.OriginalName("DeleteUserResponseCode_Success")] Success = 1,
  [global::Google.Protobuf.Reflection.OriginalName("DeleteUserResponseCode_UserNotFound")] UserNotFound = 2,
  [global::Google.Protobuf.Reflection.OriginalName("DeleteUserResponseCode_InsufficientRights")] InsufficientRights = 3,
}

}
