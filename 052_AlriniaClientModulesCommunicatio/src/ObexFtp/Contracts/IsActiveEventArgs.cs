using System;

namespace Alrinia.Client.Modules.Communication.Renlanix.ObexFtp
{
    /// <summary>
    /// Event argument used when the device connection state changes.
    /// </summary>
    public class IsActiveEventArgs : EventArgs
    {
        /// <summary>
        /// Gets whether the connection is active or not.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
