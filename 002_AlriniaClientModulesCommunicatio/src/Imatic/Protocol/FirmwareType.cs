/*
 * Protobuf enum of firmware kinds. Each OriginalName attribute keeps the schema name, and
 * Bootloader is zero, the C# default.
 */
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol
{

    public enum FirmwareType {
        
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareType_Bootloader")]
        Bootloader = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareType_Application")]
        Application = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("FirmwareType_Test")]
        Test = 2,
    }

}
