/*
 * Logs a firmware download by version string and the actuator type it targets.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Download Firmware Version")]
    public class DownloadFirmwareVersionEvent : EventBase
    {
        [DisplayName("Firmware Version")]
        public string FirmwareVersion { get; set; }
        
        [DisplayName("Actuator Type")]
        public ActuatorType ActuatorType { get; set; }
        
        /// <summary>
        /// The version is stored as given, with no format imposed on it.
        /// </summary>
        public DownloadFirmwareVersionEvent(string firmwareVersion, ActuatorType actuatorType) : base("DownloadFirmwareVersionEvent")
        {
            FirmwareVersion = firmwareVersion;
            ActuatorType = actuatorType;
        }
        
        /// <summary>
        /// ActuatorType is written by name, for example "ActuatorLinear". The version is written as
        /// passed, even when it is null.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "FirmwareVersion", FirmwareVersion },
                { "ActuatorType", ActuatorType.ToString() }
            };
        }
    }
}
