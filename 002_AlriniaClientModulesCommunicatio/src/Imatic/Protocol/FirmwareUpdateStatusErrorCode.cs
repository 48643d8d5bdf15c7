/*
 * Protobuf enum naming the error in a firmware update status: None (0) or the step that failed,
 * from reaching the target through erase, download and burn to restarting it. Because None is
 * zero, a default value of this enum means no error.
 */
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol
{

    public enum FirmwareUpdateStatusErrorCode {
        
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_None")]
        None = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_TargetNotAccessible")]
        TargetNotAccessible = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_FlashEraseFailed")]
        FlashEraseFailed = 2,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_HexDownloadFailed")]
        HexDownloadFailed = 3,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_FlashBurnFailed")]
        FlashBurnFailed = 4,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusErrorCode_RestartTargetFailed")]
        RestartTargetFailed = 5,
    }

}
