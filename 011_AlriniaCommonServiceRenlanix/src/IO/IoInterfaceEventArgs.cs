using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// Event data for IO interface notifications: a message text plus an error flag.
    /// </summary>
    public class IoInterfaceEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message, that describes the event.
        /// </summary>
        public string Message { get; set; }

        public bool Error { get; set; }
    }
}
