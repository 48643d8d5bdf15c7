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
        public ResponseReadRtc(ResponseInfo info) : base(info)
        {
            // The base info constructor sets the error and result fields.
            if (info.InfoMisc != null) RtcValue = info.InfoMisc.Time;
        }
    }
}
