/*
 * Records a failed Bluetooth connection to an actuator, with the failure reason and the device
 * address; the base constructor strips the trailing "Event", so the logged name is
 * ActuatorBluetoothConnectionFailed.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a [connection failed with bluetooth device] occured.]
    /// </summary>

    [DisplayName("Actuator Bluetooth Connection Failed")]
    public class ActuatorBluetoothConnectionFailedEvent : EventBase
    {
        [DisplayName("Failure Reason")]
        public BluetoothFailureReason FailureReason { get; set; }
        
        [DisplayName("Bluetooth Address")]
        public string BluetoothAddress { get; set; }
        
        public ActuatorBluetoothConnectionFailedEvent(
            BluetoothFailureReason failureReason,
            string bluetoothAddress)
            : base(nameof(ActuatorBluetoothConnectionFailedEvent))
        {
            FailureReason = failureReason;
            BluetoothAddress = bluetoothAddress;
        }
        
        public override Dictionary<string,string> ToDictionary()
        {
            // FailureReason is written as its enum member name. The keys are property names, not
            // the DisplayName text. A null BluetoothAddress is stored as a null value.
            return new Dictionary<string, string>
            {
                {nameof(FailureReason), FailureReason.ToString()},
                {nameof(BluetoothAddress), BluetoothAddress}
            };
        }
    }
}
