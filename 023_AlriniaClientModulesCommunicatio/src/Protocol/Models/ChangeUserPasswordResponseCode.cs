namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
	/// <summary>
	/// The numbers are what goes on the wire. Renumbering or reusing one breaks peers already built
	/// against them. Success is 1 so that an unset field never reads as success.
	/// </summary>
	public enum ChangeUserPasswordResponseCode {
  /// <summary>
  ///In Response messages the first element of the enum must be zero by convention.
  /// </summary>
  [global::Google.Protobuf.Reflection.OriginalName("ChangeUserPasswordResponseCode_Undefined")] Undefined = 0,
  [global::Google.Protobuf.Reflection.OriginalName("ChangeUserPasswordResponseCode_Success")] Success = 1,
  [global::Google.Protobuf.Reflection.OriginalName("ChangeUserPasswordResponseCode_UserNotFound")] UserNotFound = 2,
  [global::Google.Protobuf.Reflection.OriginalName("ChangeUserPasswordResponseCode_InsufficientPasswordStrength")] InsufficientPasswordStrength = 3,
  [global::Google.Protobuf.Reflection.OriginalName("ChangeUserPasswordResponseCode_PasswordDoesNotMatch")] PasswordDoesNotMatch = 4,
}

}
