/*
 * Logs a firmware download, recording the firmware version string and the actuator type it
 * targets.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user in the device security menu has downloaded a firmware version.]
    /// </summary>
    [DisplayName("Download Firmware Version")]
    public class DownloadFirmwareVersionEvent : EventBase
    {
        [DisplayName("Firmware Version")]
        public string FirmwareVersion { get; set; }
        
        [DisplayName("Actuator Type")]
        public ActuatorType ActuatorType { get; set; }
        
        /// <summary>
        /// Stores both arguments unchanged; the base stamps the UTC time and sets Name to
        /// DownloadFirmwareVersion.
        /// </summary>
        public DownloadFirmwareVersionEvent(
            string firmwareVersion,
            ActuatorType actuatorType)
            : base(nameof(DownloadFirmwareVersionEvent))
        {
            FirmwareVersion = firmwareVersion;
            ActuatorType = actuatorType;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The version is passed through as is and the actuator type is written as its enum
            // member name.
            return new Dictionary<string, string>
            {
                {nameof(FirmwareVersion), FirmwareVersion},
                {nameof(ActuatorType), ActuatorType.ToString()}
            };
        }
    }
}
