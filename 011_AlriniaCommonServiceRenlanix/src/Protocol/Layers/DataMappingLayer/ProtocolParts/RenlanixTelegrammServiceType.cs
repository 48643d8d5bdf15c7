/*
 * Byte telegram service types; the non-zero codes 17 to 85 are 0x11 to 0x55, with both nibbles
 * equal.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    internal enum RenlanixTelegrammServiceType : byte
    {
        Unknow = 0,
        Request = 17,
        Response = 34,
        Pending = 51,
        Refresh = 68,
        Monitoring = 85
    }
}
