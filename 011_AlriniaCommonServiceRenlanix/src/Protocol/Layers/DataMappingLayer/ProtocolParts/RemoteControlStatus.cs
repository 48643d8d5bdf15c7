/*
 * Int-backed remote control status codes; no member has value 0.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    public enum RemoteControlStatus: int
    {   
        LpStatusLocal = 1,
        LpStatusClient = 2
    }
}
