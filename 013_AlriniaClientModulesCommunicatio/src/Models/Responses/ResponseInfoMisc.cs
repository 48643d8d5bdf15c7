using System;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// InfoMisk
    /// 
    public class ResponseInfoMisc
    {
        /// 
        /// UserLevel
        /// 
        public uint UserLevel { get; set; }
        
        /// 
        /// MotionStatus
        /// 
        public uint MotionStatus { get; set; }

        /// 
        /// Time
        /// 
        public DateTime Time { get; set; }
    }
}
