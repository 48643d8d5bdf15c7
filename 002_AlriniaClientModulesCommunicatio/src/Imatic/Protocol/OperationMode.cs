/*
 * Protobuf enum of the operation mode: None (0), Local, Off, Remote and Learn. The schema spells
 * Off as OperationMode_OFF; the attribute keeps that spelling while the C# name is Off.
 */
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol
{

    public enum OperationMode {
        
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("OperationMode_None")]
        None = 0,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("OperationMode_Local")]
        Local = 1,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("OperationMode_OFF")]
        Off = 2,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("OperationMode_Remote")]
        Remote = 3,
        [global::Google.Protobuf.Reflection.OriginalNameAttribute("OperationMode_Learn")]
        Learn = 4,
    }

}
