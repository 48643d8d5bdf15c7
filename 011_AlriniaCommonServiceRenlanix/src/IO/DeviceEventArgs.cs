/*
 * Event data naming one Device and whether an error occurred.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class DeviceEventArgs : EventArgs
    {
        public Device Device { get; set; }
        public bool Error { get; set; }
    }
}
