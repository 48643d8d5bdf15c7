/*
 * Records the outcome of a snapshot upload as a SnapshotUploadResponse value and a numeric status
 * code. ToDictionary writes both as strings.
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Snapshot Upload")]
    public class SnapshotUploadEvent : EventBase
    {
        [DisplayName("Response")]
        public SnapshotUploadResponse Response { get; set; }

        [DisplayName("Status Code")]
        public int StatusCode { get; set; }

        /// <summary>
        /// statusCode defaults to 200, so new SnapshotUploadEvent(response) records "200" unless
        /// the caller passes another code.
        /// </summary>
        public SnapshotUploadEvent(SnapshotUploadResponse response, int statusCode = 200)
            : base("SnapshotUploadEvent")
        {
            Response = response;
            StatusCode = statusCode;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(SnapshotUploadResponse), Response.ToString()},
                {nameof(StatusCode), StatusCode.ToString()},
            };
        }
    }
}
