using System;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    ///     simple ltr data point without data object, definition etc.
    /// </summary>
    public class LtrDataPoint
    {
        /// <summary>
        ///     Timestamp.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        ///     Data as string.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        ///     Status is true if data from device is valid, false otherwise.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// Optional status detail byte; null means no detailed status is present.
        /// </summary>
        public byte? DetailedStatus { get; set; }
    }
}
