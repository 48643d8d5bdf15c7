using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Event argument class used when the status of logon data changes.
    /// </summary>
    public class LevelEventArgs : EventArgs
    {
        /// <summary>
        ///     The access level.
        /// </summary>
        public byte AccessLevel { get; set; }

        /// <summary>
        ///     Error occured.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        ///     True if the function was cancelled; otherwise false.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        ///     Return value of AC after function call.
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }
    }
}
