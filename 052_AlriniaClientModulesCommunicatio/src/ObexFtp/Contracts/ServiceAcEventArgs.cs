using System;

namespace Alrinia.Client.Modules.Communication.Renlanix.ObexFtp
{
    /// <summary>
    /// Event argument used when a service function on the device has completed.
    /// </summary>
    public class ServiceAcEventArgs : EventArgs
    {
        /// <summary>
        /// Result code of the device after the ended operation.
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }

        /// <summary>
        /// The exception the operation ended with, if any.
        /// </summary>
        public Exception Error { get; set; }

        public bool Cancelled { get; set; }

        /// <summary>
        /// Time on the device.
        /// </summary>
        public DateTime Time { get; set; }

        public object UserState { get; set; }

        public ServiceAcEventArgs(Exception error, bool cancelled, object userState)
        {
            Error = error;
            Cancelled = cancelled;
            UserState = userState;
        }
    }
}
