/*
 * Records a new default device: the actuator type, firmware version and data definition version.
 * ToDictionary writes the actuator type by its enum member name and both version strings
 * unchanged, keyed by property names.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("New Default Device")]
    public class NewDefaultDeviceEvent : EventBase
    {
        [DisplayName("Actuator Type")]
        public ActuatorType ActuatorType { get; set; }

        [DisplayName("Firmware Version")]
        public string FirmwareVersion { get; set; }

        [DisplayName("Data Definition Version")]
        public string DataDefinitionVersion { get; set; }

        /// <summary>
        /// The versions are kept as opaque strings. Nothing here parses or compares them, so
        /// whatever format the caller supplies is stored.
        /// </summary>
        public NewDefaultDeviceEvent(ActuatorType actuatorType, string firmwareVersion, string dataDefinitionVersion) : base(nameof(NewDefaultDeviceEvent))
        {
            ActuatorType = actuatorType;
            FirmwareVersion = firmwareVersion;
            DataDefinitionVersion = dataDefinitionVersion;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(ActuatorType), ActuatorType.ToString() },
            { nameof(FirmwareVersion), FirmwareVersion },
            { nameof(DataDefinitionVersion), DataDefinitionVersion }
        };
    }
}
