/*
 * Records a failed Bluetooth connection to an actuator as a statistics event. It holds the failure
 * reason and the target address, and ToDictionary flattens both into a string map.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Actuator Bluetooth Connection Failed")]
    public class ActuatorBluetoothConnectionFailedEvent : EventBase
    {
        [DisplayName("Failure Reason")]
        public BluetoothFailureReason FailureReason { get; set; }
        
        [DisplayName("Bluetooth Address")]
        public string BluetoothAddress { get; set; }
        
        /// <summary>
        /// The base constructor strips the trailing Event, so this event's Name becomes
        /// ActuatorBluetoothConnectionFailed.
        /// </summary>
        public ActuatorBluetoothConnectionFailedEvent(BluetoothFailureReason failureReason, string bluetoothAddress) 
            : base("ActuatorBluetoothConnectionFailedEvent")
        {
            FailureReason = failureReason;
            BluetoothAddress = bluetoothAddress;
        }

        /// <summary>
        /// The reason goes out as its enum name, for example PairingError. The address is passed
        /// through unchanged, even when it is null.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "FailureReason", FailureReason.ToString() },
                { "BluetoothAddress", BluetoothAddress }
            };
        }
    }
}
