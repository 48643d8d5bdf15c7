/*
 * Captures the identity of an actuator at connection time: how it was reached, what kind it is,
 * and its firmware, protocol, data-definition, serial, order and hardware strings. The constructor
 * fills every property. ToDictionary turns them into the key-value form that is sent as
 * statistics, and the DisplayName attributes give readable labels for the class and each property.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;

namespace Alrinia.Common.Statistics.Events
{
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
        /// No argument is checked, so null strings are stored as they are and later appear as null
        /// values in the dictionary.
        /// </summary>
        public ActuatorConnectionEvent(
            AlriniaConnectionMedium connectionMedium,
            ActuatorType actuatorType,
            string firmware,
            string protocolVersionId,
            string dataDefinitionVersion,
            string serialNo,
            string orderNo,
            string hardwareInfo
        ) : base("ActuatorConnectionEvent")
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

        /// <summary>
        /// Keys match the property names, not the DisplayName labels. The two enums are written by
        /// name, so ConnectionMedium USB becomes "USB" and ActuatorType ActuatorPartTurn becomes
        /// "ActuatorPartTurn".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "ConnectionMedium", ConnectionMedium.ToString() },
                { "ActuatorType", ActuatorType.ToString() },
                { "Firmware", Firmware },
                { "SerialNo", SerialNo },
                { "OrderNo", OrderNo },
                { "ProtocolVersionId", ProtocolVersionId },
                { "DataDefinitionVersion", DataDefinitionVersion },
                { "HardwareInfo", HardwareInfo }
            };
        }
    }
}
