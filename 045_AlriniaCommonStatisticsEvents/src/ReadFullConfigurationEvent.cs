/*
 * Records a full configuration read with its duration in seconds and the user level it ran under.
 * Duration is derived from the seconds and not serialized to JSON, so DurationInSeconds is the
 * only stored time value.
 */
using Alrinia.Common.Statistics.Attributes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Full Configuration")]
    public class ReadFullConfigurationEvent : EventBase
    {
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        [DisplayName("User Level")]
        public byte UserLevel { get; set; }

        public ReadFullConfigurationEvent(double durationInSeconds, byte userLevel) : base("ReadFullConfigurationEvent")
        {
            DurationInSeconds = durationInSeconds;
            UserLevel = userLevel;
        }

        /// <summary>
        /// Both numbers use invariant formatting. UserLevel is a byte, so any value from 0 to 255
        /// yields its plain digits; for example, 3 gives "3".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture)},
                {nameof(UserLevel), UserLevel.ToString(CultureInfo.InvariantCulture)}
            };
        }
    }
}
