/*
 * Progress event data for a file write; it inherits the completion fields and adds transfer rate,
 * progress and byte counts.
 */
namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class WriteFileProgressEventArgs : WriteFileCompletedEventArgs
    {
        /// <summary>
        /// Datentransferrate in kBit/s
        /// </summary>
        public double TransferRateInKBitPerSecond { get; set; }
        public double Progress { get; set; }
        public uint TotalBytes { get; set; }
        /// <summary>
        /// Byte counts are unsigned 32-bit values.
        /// </summary>
        public uint WrittenBytes { get; set; }
    }
}
