namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public enum FieldbusType
    {
        /// <summary>
        /// Zero is Undefined, so a default-initialized FieldbusType means none.
        /// </summary>
        Undefined = 0,
        ModbusRtu = 1,
        ModbusTcp = 2,
        Profibus = 3,
        Profinet = 4,
        EthernetIp = 5,
        Hart = 6,
        Testbus = 7,
        SIMA =8,
        // Kinds the fieldbus monitor of CDT2 (017) offers besides the buses above: Profinet read
        // from a packet capture, and a scripted bus.
        ProfinetPcap = 9,
        Script = 10
    }
}
