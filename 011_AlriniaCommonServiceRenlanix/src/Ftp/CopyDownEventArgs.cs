/*
 * Event data for a download: a byte identifier, any error that occurred, and a cancelled flag.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    public class CopyDownEventArgs : EventArgs
    {
        public byte DownloadID { get; set; }
        public Exception Error { get; set; }
        public bool Cancelled { get; set; }
    }
}
