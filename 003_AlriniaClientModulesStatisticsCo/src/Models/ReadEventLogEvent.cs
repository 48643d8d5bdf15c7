/*
 * Records the time taken to read the event log as a number of seconds. Duration wraps that value
 * in a TimeSpan and is ignored by JSON, so only DurationInSeconds is serialized.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Event Log")]
    public class ReadEventLogEvent : EventBase
    {
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        public ReadEventLogEvent(double durationInSeconds) : base(nameof(ReadEventLogEvent))
        {
            DurationInSeconds = durationInSeconds;
        }

        /// <summary>
        /// Invariant formatting gives "0.5" for half a second on any locale.
        /// </summary>
        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture) }
        };
    }
}
