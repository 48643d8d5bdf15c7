/*
 * Event data for discovery progress: the device concerned, plus a Count and a Number.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class DiscoveringDeviceEventArgs : EventArgs
    {
        public Device Device { get; set; }
        public int Count { get; set; }
        public int Number { get; set; }
    }
}
