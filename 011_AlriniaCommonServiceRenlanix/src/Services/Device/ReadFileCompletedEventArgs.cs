/*
 * Event data for the end of a file read: the received bytes, the path, and the error and
 * cancellation flags.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ReadFileCompletedEventArgs : EventArgs
    {
        public byte[] DataReceived { get; set; }
        public string Path { get; set; }
        public bool Error { get; set; }
        public bool Cancelled { get; set; }
    }
}
