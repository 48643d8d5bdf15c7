/*
 * Event data carrying the current device collection and one newly added device.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class DeviceListChangedEventArgs : EventArgs
    {
        public ICollection<Device> Devices { get; set; }
        public Device NewDevice { get; set; }
    }
}
