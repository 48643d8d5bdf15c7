/*
 * Records reading a full configuration: how many seconds it took and the user level as a byte.
 * Duration exposes the seconds as a TimeSpan but is left out of JSON. ToDictionary formats both
 * numbers with the invariant culture.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Read Full Configuration")]
    public class ReadFullConfigurationEvent : EventBase
    {
        [JsonIgnore]
        public TimeSpan Duration => TimeSpan.FromSeconds(DurationInSeconds);

        [DisplayName("Duration In Seconds")]
        public double DurationInSeconds { get; set; }

        /// <summary>
        /// The level is stored as a byte, so its string form is plain digits from "0" to "255".
        /// </summary>
        [DisplayName("User Level")]
        public byte UserLevel { get; set; }

        public ReadFullConfigurationEvent(double durationInSeconds, byte userLevel) : base(nameof(ReadFullConfigurationEvent))
        {
            DurationInSeconds = durationInSeconds;
            UserLevel = userLevel;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture) },
            { nameof(UserLevel), UserLevel.ToString(CultureInfo.InvariantCulture) }
        };
    }
}
