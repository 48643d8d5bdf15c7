/*
 * Lists connection media, numbered 0 to 15 without gaps, each with a display label.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum AlriniaConnectionMedium
    {
        /// <summary>
        /// Bluetooth holds 0, so default(AlriniaConnectionMedium) and any unset field read as
        /// Bluetooth rather than None, which holds 11.
        /// </summary>
        [DisplayName("Bluetooth")]
        Bluetooth = 0,
        [DisplayName("Bluetooth LE")]
        BluetoothLE = 1,
        [DisplayName("HART")]
        Hart = 2,
        [DisplayName("Profibus")]
        Profibus = 3,
        [DisplayName("Profinet")]
        Profinet = 4,
        [DisplayName("Ethernet/IP")]
        EthernetIp = 5,
        [DisplayName("Modbus RTU")]
        ModbusRtu = 6,
        [DisplayName("Modbus TCP")]
        ModbusTcp = 7,
        [DisplayName("Serial")]
        Serial = 8,
        [DisplayName("Serial Infrared")]
        SerialInfrared = 9,
        [DisplayName("SIMA Tunneling")]
        SimaTunneling = 10,
        [DisplayName("None")]
        None = 11,
        [DisplayName("Network Discovery")]
        NetworkDiscovery = 12,
        [DisplayName("Ethernet")]
        Ethernet = 13,
        [DisplayName("Dummy Device")]
        DummyDevice = 14,
        [DisplayName("File")]
        File = 15
    }
}
