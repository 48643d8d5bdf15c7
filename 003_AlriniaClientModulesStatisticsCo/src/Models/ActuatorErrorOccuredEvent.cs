/*
 * Reports an actuator problem together with the firmware, serial and order numbers of the affected
 * actuator, flattened into four string entries for the statistics log.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the status of the actuator changes.]
    /// </summary>
    [DisplayName("Actuator Error Occured")]
    public class ActuatorErrorOccuredEvent : EventBase
    {
        /// <summary>
        /// Stores the arguments unchanged; the base sets Name to ActuatorErrorOccured and stamps
        /// the UTC time.
        /// </summary>
        public ActuatorErrorOccuredEvent(
            ActuatorProblem actuatorProblem,
            string firmware,
            string serialNo,
            string orderNo) : base(nameof(ActuatorErrorOccuredEvent))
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

        public override Dictionary<string, string> ToDictionary()
        {
            // ActuatorProblem is written as its numeric value through the int cast, not as its
            // member name; a member with value 3, for example, becomes "3".
            return new Dictionary<string, string>()
            {
                {nameof(ActuatorProblem), ((int)ActuatorProblem).ToString() },
                {nameof(Firmware), Firmware},
                {nameof(SerialNo), SerialNo},
                {nameof(OrderNo), OrderNo}
            };
        }
    }
}
