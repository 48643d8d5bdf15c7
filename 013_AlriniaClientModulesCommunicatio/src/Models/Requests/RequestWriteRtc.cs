using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to set the real time clock.
    /// </summary>
    public class RequestWriteRtc : Request
    {
        /// <summary>
        /// Time to set.
        /// </summary>
        public DateTime RtcValue { get; set; }

        public RequestWriteRtc()
        {
        }

        public RequestWriteRtc(DateTime rtcValue)
        {
            RtcValue = rtcValue;
        }
    }
}
