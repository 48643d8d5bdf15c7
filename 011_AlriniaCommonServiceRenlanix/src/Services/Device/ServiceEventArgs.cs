/*
 * Event data for a service outcome: a message, an error flag and the protocol record behind it.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ServiceEventArgs : EventArgs
    {
        public bool IsOnlyWarning
        {
            get
            {
                // Without a protocol there is nothing to inspect, so the result is false.
                if (Protocol == null) { return false; }
                return Protocol.HasWarning;
            }
        }

        public IServiceProtocol Protocol { get; set; }

        public string Message { get; set; }

        public bool Error { get; set; }
    }
}
