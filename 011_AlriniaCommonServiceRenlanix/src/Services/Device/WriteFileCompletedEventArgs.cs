/*
 * Event data for the end of a file write: the path plus error and cancellation flags.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class WriteFileCompletedEventArgs : EventArgs
    {
        public string Path { get; set; }
        public bool Error { get; set; }
        public bool Cancelled { get; set; }
    }
}
