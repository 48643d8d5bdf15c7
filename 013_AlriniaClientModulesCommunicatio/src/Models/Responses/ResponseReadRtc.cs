/*
 * Result of reading the device clock, holding the time as a DateTime.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseRtc
    /// 
    /// 
    public class ResponseReadRtc : Response
    {
        /// 
        /// RtcValue in UTC Time.
        /// 
        public DateTime RtcValue { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseReadRtc()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseReadRtc(ResponseInfo info)
        {
            // Without InfoMisc, RtcValue stays default(DateTime).
            if (info.InfoMisc != null) RtcValue = info.InfoMisc.Time;
        }
    }
}
