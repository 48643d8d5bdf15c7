/*
 * Event data for a service state change, holding the new and the previous ServiceState.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ServiceStateEventArgs : EventArgs
    {
        public ServiceState NewState { get; set; }
        public ServiceState PreviousState { get; set; }
    }
}
