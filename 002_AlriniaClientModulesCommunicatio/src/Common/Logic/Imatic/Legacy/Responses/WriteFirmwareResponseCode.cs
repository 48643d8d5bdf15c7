/*
 * Status bytes for firmware line writes: 0x67 acknowledges a line, 0x27 a completed file, and the
 * Error members report failures.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public enum WriteFirmwareResponseCode : byte
    {
        Ack = 0x67, //103
        AckFileCompleted = 0x27, // 39
        ErrorAddressRecord = 0xAF, // 175
        ErrorTimeout = 0x9F, //159
        ErrorHexLine = 0x7F, //127
        ErrorCrc = 0x8F, //143
        ErrorPgmFlash = 0x3F, //63
        ErrorFlashNotErased = 0x4F //79
    }
}
