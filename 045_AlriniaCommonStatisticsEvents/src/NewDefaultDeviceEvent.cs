/*
 * Records a new default device by actuator type, firmware version and data definition version. The
 * constructor stores the three values. ToDictionary returns them as strings keyed by property
 * name, writing the ActuatorType enum by member name and passing both versions through unchanged.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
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
        /// Both version strings are stored as given; neither is parsed or checked.
        /// </summary>
        public NewDefaultDeviceEvent(ActuatorType actuatorType, string firmwareVersion, string dataDefinitionVersion)
            : base("NewDefaultDeviceEvent")
        {
            ActuatorType = actuatorType;
            FirmwareVersion = firmwareVersion;
            DataDefinitionVersion = dataDefinitionVersion;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(ActuatorType), ActuatorType.ToString()},
                {nameof(FirmwareVersion), FirmwareVersion},
                {nameof(DataDefinitionVersion), DataDefinitionVersion}
            };
        }
    }
}
