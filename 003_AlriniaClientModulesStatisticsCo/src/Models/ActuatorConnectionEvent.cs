/*
 * Describes a successful actuator connection: the medium, the actuator type, and the firmware,
 * version and identification strings. ToDictionary flattens these into eight string entries sent
 * through AlriniaStatisticsLogger.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the app has successfully established a connection to one actor (either via bluetooth or via cloud).]
    /// </summary>
    [DisplayName("Actuator Connection")]
    public class ActuatorConnectionEvent : EventBase
    {
        [DisplayName("Connection Medium")]
        public AlriniaConnectionMedium ConnectionMedium { get; set; }
        
        [DisplayName("Actuator Type")]
        public ActuatorType ActuatorType { get; set; }
        
        [DisplayName("Firmware")]
        public string Firmware { get; set; }
        
        [DisplayName("Protocol Version ID")]
        public string ProtocolVersionId { get; set; }
        
        [DisplayName("Data Definition Version")]
        public string DataDefinitionVersion { get; set; }
        
        [DisplayName("Serial Number")]
        public string SerialNo { get; set; }
        
        [DisplayName("Order Number")]
        public string OrderNo { get; set; }
        
        [DisplayName("Hardware Info")]
        public string HardwareInfo { get; set; }
        
        /// <summary>
        /// Every string is stored exactly as passed, with no null or format check; the base
        /// constructor stamps the UTC time and sets Name to ActuatorConnection.
        /// </summary>
        public ActuatorConnectionEvent(
            AlriniaConnectionMedium connectionMedium,
            ActuatorType actuatorType,
            string firmware,
            string protocolVersionId,
            string dataDefinitionVersion,
            string serialNo,
            string orderNo,
            string hardwareInfo)
            : base(nameof(ActuatorConnectionEvent))
        {
            ConnectionMedium = connectionMedium;
            ActuatorType = actuatorType;
            Firmware = firmware;
            ProtocolVersionId = protocolVersionId;
            DataDefinitionVersion = dataDefinitionVersion;
            SerialNo = serialNo;
            OrderNo = orderNo;
            HardwareInfo = hardwareInfo;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The two enums are written as their member names and the strings pass through
            // unchanged. Keys come from nameof, so renaming a property changes the key the log
            // receives. The entry order here differs from the constructor order, which matters
            // only to a consumer that relies on enumeration order.
            return new Dictionary<string, string>
            {
                {nameof(ConnectionMedium), ConnectionMedium.ToString()},
                {nameof(ActuatorType), ActuatorType.ToString()},
                {nameof(Firmware), Firmware},
                {nameof(SerialNo), SerialNo},
                {nameof(OrderNo), OrderNo},
                {nameof(ProtocolVersionId), ProtocolVersionId},
                {nameof(DataDefinitionVersion), DataDefinitionVersion},
                {nameof(HardwareInfo), HardwareInfo}
            };
        }
    }
}
