/*
 * Names reasons a Bluetooth connection attempt failed: pairing, socket connection, or a missing
 * service or characteristic; Undefined holds 0.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum BluetoothFailureReason
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Pairing")]
        Pairing = 1,
        [DisplayName("Socket Connection")]
        SocketConnection = 2,
        [DisplayName("Service Not Found")]
        ServiceNotFound = 3,
        [DisplayName("Characteristic Not Found")]
        CharacteristicNotFound = 4
    }
}
