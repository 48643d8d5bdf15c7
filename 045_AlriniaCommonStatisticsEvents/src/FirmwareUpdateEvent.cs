/*
 * Captures one firmware update of an actuator: its type, serial number, new and old firmware
 * versions, and how long the update took in seconds. The constructor takes the new version before
 * the old one. ToDictionary flattens everything into strings, writing the enum by member name and
 * the duration in the invariant culture.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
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
        /// Computed from DurationInSeconds on each read and excluded from JSON, so only the seconds
        /// value is serialized. For example, 75.5 gives 00:01:15.5.
        /// </summary>
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public FirmwareUpdateEvent(ActuatorType actuatorType, string serialNo, string firmwareVersionNew, string firmwareVersionOld, double durationInSeconds)
            : base("FirmwareUpdateEvent")
        {
            ActuatorType = actuatorType;
            SerialNo = serialNo;
            FirmwareVersionNew = firmwareVersionNew;
            FirmwareVersionOld = firmwareVersionOld;
            DurationInSeconds = durationInSeconds;
        }

        /// <summary>
        /// A duration of 75.5 seconds is written as "75.5" under any current culture, where a
        /// comma-decimal culture would otherwise give "75,5".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(ActuatorType), ActuatorType.ToString()},
                {nameof(SerialNo), SerialNo},
                {nameof(FirmwareVersionNew), FirmwareVersionNew},
                {nameof(FirmwareVersionOld), FirmwareVersionOld},
                {nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture)}
            };
        }
    }
}
