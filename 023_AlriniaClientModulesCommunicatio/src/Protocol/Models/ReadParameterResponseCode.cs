/*
 * Protobuf result codes for a parameter read; as the zero value, Ok is also what an unset response
 * code field decodes to.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
	public enum ReadParameterResponseCode {
  [global::Google.Protobuf.Reflection.OriginalName("ReadParameterResponseCode_Ok")]
  Ok = 0,
  [global::Google.Protobuf.Reflection.OriginalName("ReadParameterResponseCode_ParamNotFound")] ParamNotFound = 1,
  [global::Google.Protobuf.Reflection.OriginalName("ReadParameterResponseCode_ReadAccessDenied")] ReadAccessDenied = 2,
}

}
