/*
 * Carries keep-alive payload bytes with a timestamp; omitting the timestamp, or passing
 * default(DateTime), stamps it with the current local time.
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class KeepAliveEventArgs
    {
        public DateTime Timestamp { get; set; }
        public byte[] Data { get; set; }

        public KeepAliveEventArgs(byte[] data, DateTime timestamp = default(DateTime))
        {
            Timestamp = timestamp == default(DateTime) ? DateTime.Now : timestamp;
            Data = data;
        }
    }
}
