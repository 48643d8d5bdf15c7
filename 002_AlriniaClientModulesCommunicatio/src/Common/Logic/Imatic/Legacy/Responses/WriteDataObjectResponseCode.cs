/*
 * Status bytes for a data object write: the same values as the read codes, plus 0xE8 and 0xEA.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public enum WriteDataObjectResponseCode : byte
    {
        UndefinedAck = 0x00,
        Ack = 0x00 | 0x5A, // 90
        Nak = 0xE0, //224
        NakData = 0xE2, //226
        NakCrc = 0xE4,//228
        NakUlv = 0xE6,//230
        NakRo = 0xE8,//232
        NakLimit = 0xEA//234
    }
}
