/*
 * Byte function codes for the password class; UNKNOWN 0 is the default value.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    enum RenlanixFunctionCodePassword : byte // Class: FCO_PW
    {
        UNKNOWN = 0,
        FCO_PW_GET = 1,
        FCO_PW_SET = 2,
        FCO_PW_RESET = 3
    }  
}
