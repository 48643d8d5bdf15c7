/*
 * Describes a firmware update on an actuator: its type, serial number, the new and old firmware
 * versions and how long the update took. The duration is stored as seconds in a double, and
 * Duration builds a TimeSpan from it on each read. ToDictionary writes the enum by member name,
 * the strings unchanged and the seconds with the invariant culture.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Firmware Update")]
    public class FirmwareUpdateEvent : EventBase
    {
        [DisplayName("Actuator Type")]
        public ActuatorType ActuatorType { get; set; }

        [DisplayName("Serial Number")]
        public string SerialNo { get; set; }

        [DisplayName("Firmware Version New")]
        public string FirmwareVersionNew { get; set; }

        [DisplayName("Firmware Version Old")]
        public string FirmwareVersionOld { get; set; }

        /// <summary>
        /// Newtonsoft.Json ignores this property, so only DurationInSeconds is serialized. For
        /// example, 90.5 seconds gives a TimeSpan of one minute 30.5 seconds.
        /// </summary>
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public FirmwareUpdateEvent(ActuatorType actuatorType, string serialNo, string firmwareVersionNew, string firmwareVersionOld, double durationInSeconds)
            : base(nameof(FirmwareUpdateEvent))
        {
            ActuatorType = actuatorType;
            SerialNo = serialNo;
            FirmwareVersionNew = firmwareVersionNew;
            FirmwareVersionOld = firmwareVersionOld;
            DurationInSeconds = durationInSeconds;
        }

        /// <summary>
        /// Invariant formatting keeps a decimal point whatever the user's locale, so 12.5 becomes
        /// "12.5" and not "12,5".
        /// </summary>
        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
            {
                { nameof(ActuatorType), ActuatorType.ToString() },
                { nameof(SerialNo), SerialNo },
                { nameof(FirmwareVersionNew), FirmwareVersionNew },
                { nameof(FirmwareVersionOld), FirmwareVersionOld },
                { nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture) },
            };
    }
}
