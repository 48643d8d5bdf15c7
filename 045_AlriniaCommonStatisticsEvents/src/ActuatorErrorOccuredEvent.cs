/*
 * Reports an actuator problem together with the firmware, serial number and order number of the
 * affected device, as a statistics event.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Actuator Error Occured")]
    public class ActuatorErrorOccuredEvent : EventBase
    {
        public ActuatorErrorOccuredEvent(
            ActuatorProblem actuatorProblem,
            string firmware,
            string serialNo,
            string orderNo
        ) : base("ActuatorErrorOccuredEvent")
        {
            ActuatorProblem = actuatorProblem;
            Firmware = firmware;
            SerialNo = serialNo;
            OrderNo = orderNo;
        }
        
        [DisplayName("Actuator Problem")]
        public ActuatorProblem ActuatorProblem { get; set; }
        
        [DisplayName("Firmware")]
        public string Firmware { get; set; }
        
        [DisplayName("Serial Number")]
        public string SerialNo { get; set; }
        
        [DisplayName("Order Number")]
        public string OrderNo { get; set; }
        
        /// <summary>
        /// Unlike every other enum field in these events, the problem is sent as its numeric code
        /// rather than its name. MotorError becomes "200" and DeviceDisconnected becomes "601", so
        /// the explicit enum values are what gets recorded.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "ActuatorProblem", ((int)ActuatorProblem).ToString() },
                { "Firmware", Firmware },
                { "SerialNo", SerialNo },
                { "OrderNo", OrderNo }
            };
        }
    }
}
