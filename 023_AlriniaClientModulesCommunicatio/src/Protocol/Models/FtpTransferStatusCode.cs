/*
 * Status codes for a file transfer, kept as a Protobuf enum; Ok is zero, so a status field left
 * unset decodes as Ok.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models
{
	public enum FtpTransferStatusCode
	{
		[global::Google.Protobuf.Reflection.OriginalName("FtpTransferStatusCode_Ok")] Ok = 0,
		[global::Google.Protobuf.Reflection.OriginalName("FtpTransferStatusCode_MemoryError")] MemoryError = 1,
		[global::Google.Protobuf.Reflection.OriginalName("FtpTransferStatusCode_FileSystemError")] FileSystemError = 2,
		[global::Google.Protobuf.Reflection.OriginalName("FtpTransferStatusCode_NotFound")] NotFound = 3,
	}
}
