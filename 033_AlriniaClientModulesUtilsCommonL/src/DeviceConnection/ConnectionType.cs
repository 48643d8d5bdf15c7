// The ConnectionType enum represents the various types of supported connection interfaces.
namespace Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection
{
    public enum ConnectionType
    {
        /// <summary>
        /// Unknown is 255 rather than the default 0, so an unset field reads as Serial.
        /// </summary>
        Unknown = 255,
        Serial = 0,
        Bluetooth = 1,
        BluetoothWt11 = 2,
        ModbusCom = 3,
        ModbusTcp = 4,
        Profibus = 5,
        TestConnection = 6,
        SimaTunneling = 7,
        BluetoothLE = 8,
        Profinet = 9,
        EthernetIp = 10,
        BluetoothClassic = 11,
        Testbus = 12,
        SerialInfrared = 13,
        USB = 14,
        CAN = 15,
        ProfibusDPv1 = 16,
        // Kinds the device views name but never offer: a local socket and a virtual (simulated) device.
        LocalSocket = 17,
        Virtual = 18,
        // Kinds the ImaticExplorer (012) reports to usage statistics: a device found by network
        // discovery and a device reached over Ethernet.
        NetworkDiscovery = 19,
        Ethernet = 20,
        // A remote connection through an MQTT broker, which the CDT2 device services (017) list.
        MqttRemote = 21,
        // Other names for the same kinds, used by the device connection views.
        Undefined = Unknown,
        BluetoothUwp = BluetoothLE,
        ProfibusDP = Profibus,
        ModbusRTU = ModbusCom,
        ModbusTCP = ModbusTcp,
        Infrared = SerialInfrared
    }
}
