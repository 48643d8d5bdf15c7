namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Real-time format of an implicit connection direction: Modeless carries no run/idle header,
    /// Header32Bit a 32-bit run/idle header in front of the data, Heartbeat no data at all.
    /// </summary>
    public enum RealTimeFormat
    {
        Modeless,
        Header32Bit,
        Heartbeat
    }
}
