/*
 * Records how long reading the characteristics took, stored as seconds in a double. Duration
 * converts that value to a TimeSpan on demand and is excluded from JSON. ToDictionary writes the
 * seconds with the invariant culture, so 3.25 becomes "3.25".
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Characteristics")]
    public class ReadCharacteristicsEvent : EventBase
    {
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public ReadCharacteristicsEvent(double durationInSeconds) : base(nameof(ReadCharacteristicsEvent))
        {
            DurationInSeconds = durationInSeconds;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture) }
        };
    }
}
