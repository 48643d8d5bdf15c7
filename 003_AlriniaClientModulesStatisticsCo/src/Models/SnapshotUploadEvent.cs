/*
 * Records the outcome of a snapshot upload as a response enum and a status code that defaults to
 * 200 when omitted. ToDictionary writes the response by enum member name under the key
 * SnapshotUploadResponse, which is the type's name, and writes the status code as plain digits.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Common.Statistics.Enums;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Snapshot Upload")]
    public class SnapshotUploadEvent : EventBase
    {
        [DisplayName("Response")]
        public SnapshotUploadResponse Response { get; set; }

        [DisplayName("Status Code")]
        public int StatusCode { get; set; }

        public SnapshotUploadEvent(SnapshotUploadResponse response, int statusCode = 200) : base(nameof(SnapshotUploadEvent))
        {
            Response = response;
            StatusCode = statusCode;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(SnapshotUploadResponse), Response.ToString() },
            { nameof(StatusCode), StatusCode.ToString() },
        };
    }
}
