/*
 * One received byte paired with a timestamp.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class DataBufferItem
    {
        public byte DataByte { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
