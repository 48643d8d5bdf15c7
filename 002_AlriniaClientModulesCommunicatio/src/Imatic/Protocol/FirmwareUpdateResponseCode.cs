/*
 * Protobuf enum answering a firmware update request: Accepted (0) or one of six other outcomes, up
 * to FirmwareUpdatePending (6). The OriginalName attributes keep the schema names, which carry the
 * type name as a prefix, for protobuf reflection and JSON; the C# names drop that prefix. Being
 * zero, Accepted is also what default(FirmwareUpdateResponseCode) holds.
 */
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol
{

    public enum FirmwareUpdateResponseCode {
        
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_Accepted")]
        Accepted = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_TargetNotAvailable")]
        TargetNotAvailable = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_FirmwareNotSuitableForTarget")]
        FirmwareNotSuitableForTarget = 2,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_NotSupported")]
        NotSupported = 3,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_HexFileFormatError")]
        HexFileFormatError = 4,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_HexFileCrcError")]
        HexFileCrcError = 5,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateResponseCode_FirmwareUpdatePending")]
        FirmwareUpdatePending = 6,
    }

}
