/*
 * Progress event data for a file read; it inherits the completion fields and adds transfer rate,
 * progress and byte counts.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ReadFileProgressEventArgs : ReadFileCompletedEventArgs
    {
        /// <summary>
        /// Datentransferrate in kBit/s
        /// </summary>
        public double TransferRateInKBitPerSecond { get; set; }
        public double Progress { get; set; }
        /// <summary>
        /// Byte counts are unsigned 32-bit values.
        /// </summary>
        public uint TotalBytes { get; set; }
        public uint ReceivedBytes { get; set; }
    }
}
