/*
 * Records how long reading the event log took, in seconds. The TimeSpan view is derived on each
 * access and excluded from JSON. ToDictionary writes the seconds in the invariant culture, so
 * 12.25 stays "12.25" regardless of the current locale.
 */
using Alrinia.Common.Statistics.Attributes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Event Log")]
    public class ReadEventLogEvent : EventBase
    {
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public ReadEventLogEvent(double durationInSeconds) : base("ReadEventLogEvent")
        {
            DurationInSeconds = durationInSeconds;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture)}
            };
        }
    }
}
