namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// CIP connection type, bits 13-14 of the Forward_Open network connection parameters.
    /// </summary>
    public enum ConnectionType
    {
        NullConnection = 0,
        Multicast = 1,
        PointToPoint = 2
    }
}
