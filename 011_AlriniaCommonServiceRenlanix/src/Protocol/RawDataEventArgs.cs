/*
 * Event data carrying one RawData item.
 */
using System;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public class RawDataEventArgs : EventArgs
    {
        public RawData RawData { get; set; }
    }
}
