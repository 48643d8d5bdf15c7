/*
 * Protobuf enum for the state of a firmware update: Pending (0), Finished or Failed. Pending is
 * the C# default, so a fresh value reads as pending.
 */
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol
{

    public enum FirmwareUpdateStatusResponseCode {
        
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusResponseCode_Pending")]
        Pending = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusResponseCode_Finished")]
        Finished = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareUpdateStatusResponseCode_Failed")]
        Failed = 2,
    }

}
