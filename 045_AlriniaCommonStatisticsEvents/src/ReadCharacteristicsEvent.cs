/*
 * Records how long reading characteristics took, storing only DurationInSeconds and exposing it to
 * code as a TimeSpan. ToDictionary writes the seconds in the invariant culture, so 2.5 becomes
 * "2.5".
 */
using Alrinia.Common.Statistics.Attributes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Characteristics")]
    public class ReadCharacteristicsEvent : EventBase
    {
        /// <summary>
        /// Left out of JSON output. TimeSpan.FromSeconds throws for NaN or out-of-range seconds.
        /// </summary>
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public ReadCharacteristicsEvent(double durationInSeconds) : base("ReadCharacteristicsEvent")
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
