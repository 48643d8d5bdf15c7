using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// Arguments passed to the on copy down event handler
    /// </summary>
    public class CopyDownEventArgs : EventArgs
    {
        /// <summary>
        /// gets or sets the id of the file download
        /// </summary>
        public byte DownloadID { get; set; }

        /// <summary>
        /// A value indicating the error which occured during the operation
        /// </summary>
        /// <remarks>
        /// value is null if no error was encountered
        /// </remarks>
        public Exception Error { get; set; }

        /// <summary>
        /// gets or sets a value indicating whether the file download has been cancelled
        /// </summary>
        public bool Cancelled { get; set; }
    }
}
