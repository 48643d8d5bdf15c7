/*
 * Records a snapshot creation attempt: whether it succeeded, how long it took in seconds, a
 * SnapshotError value and free-text error details. Unlike the other events, neither the class nor
 * its properties carry DisplayName attributes.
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
    public class SnapshotCreateEvent : EventBase
    {
        /// <summary>
        /// Named ReadingDuration, but derived from DurationInSeconds on each read and kept out of
        /// JSON.
        /// </summary>
        [JsonIgnore]
        public TimeSpan ReadingDuration => TimeSpan.FromSeconds(DurationInSeconds);

        public double DurationInSeconds { get; set; }

        public bool Success { get; set; }

        public SnapshotError SnapshotError { get; set; }

        public string ErrorDetails { get; set; }

        public SnapshotCreateEvent(bool success, double durationInSeconds, SnapshotError snapshotError, string errorDetails)
            : base("SnapshotCreateEvent")
        {
            Success = success;
            DurationInSeconds = durationInSeconds;
            SnapshotError = snapshotError;
            ErrorDetails = errorDetails;
        }

        /// <summary>
        /// Success and DurationInSeconds use the invariant culture, SnapshotError is written by
        /// member name, and ErrorDetails passes through as given.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Success), Success.ToString(CultureInfo.InvariantCulture)},
                {nameof(DurationInSeconds), DurationInSeconds.ToString(CultureInfo.InvariantCulture)},
                {nameof(SnapshotError), SnapshotError.ToString()},
                {nameof(ErrorDetails),ErrorDetails}
            };
        }
    }
}
