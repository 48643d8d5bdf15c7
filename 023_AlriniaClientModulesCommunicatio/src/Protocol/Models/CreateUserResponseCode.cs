/*
 * Lists the result codes a create-user response can carry, as a Protobuf enum whose numbers are
 * the values sent on the wire. Each OriginalName attribute links a member to its prefixed name in
 * the proto schema.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
public enum CreateUserResponseCode {
  /// <summary>
  ///In Response messages the first element of the enum must be zero by convention.
  /// </summary>
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_Undefined")] Undefined = 0,
  /// <summary>
  /// Codes 1 to 7 each name a separate outcome, and the peer sends only the number, so renumbering
  /// a member would make replies be read as a different code.
  /// </summary>
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_Success")] Success = 1,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_UserNameAlreadyInUse")] UserNameAlreadyInUse = 2,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_InsufficientPasswordStrength")] InsufficientPasswordStrength = 3,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_MaxUserAccountReached")] MaxUserAccountReached = 4,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_InsufficientRights")] InsufficientRights = 5,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_UserNameNotCorrect")] UserNameNotCorrect = 6,
  [global::Google.Protobuf.Reflection.OriginalName("CreateUserResponseCode_LevelOutOfRange")] LevelOutOfRange = 7,
}

}
