/*
 * Records creating a snapshot: whether it succeeded, how long it took in seconds, an error kind
 * and free-text details. ToDictionary writes the flag and the seconds with the invariant culture,
 * the error enum by member name and the details unchanged.
 */
using Alrinia.Common.Statistics.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    public class SnapshotCreateEvent : EventBase
    {
        /// <summary>
        /// ReadingDuration converts DurationInSeconds to a TimeSpan and is excluded from JSON, so
        /// 2.5 seconds reads back as a 2.5 second TimeSpan.
        /// </summary>
        [JsonIgnore]
        public TimeSpan ReadingDuration => TimeSpan.FromSeconds(DurationInSeconds);

        public double DurationInSeconds { get; set; }

        public bool Success { get; set; }

        public SnapshotError SnapshotError { get; set; }

        public string ErrorDetails { get; set; }

        public SnapshotCreateEvent(bool success, double durationInSeconds, SnapshotError snapshotError, string errorDetails) : base(nameof(SnapshotCreateEvent))
        {
            Success = success;
            DurationInSeconds = durationInSeconds;
            SnapshotError = snapshotError;
            ErrorDetails = errorDetails;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(Success), Success.ToString(CultureInfo.InvariantCulture) },
            { nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture) },
            { nameof(SnapshotError), SnapshotError.ToString() },
            { nameof(ErrorDetails), ErrorDetails },
        };
    }
}
