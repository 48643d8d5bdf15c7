/*
 * Byte function code for the file class; its only member is OBEX FTP, value 1.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    enum RenlanixFunctionCodeFile : byte // Class: FCO_FILE
    {
        FCO_FILE_OBEX_FTP = 1
    }
}
