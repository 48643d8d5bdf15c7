/*
 * Result carrying the user level reported by the device in the misc part of the reply.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseUserLevel
    /// 
    public class ResponseUserLevel : Response
    {
        /// 
        /// UserLevel
        /// 
        public byte UserLevel { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseUserLevel()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseUserLevel(ResponseInfo info) : base(info)
        {
            // UserLevel is a plain uint, so the null check passes exactly when InfoMisc exists;
            // otherwise UserLevel stays 0.
            if (info.InfoMisc?.UserLevel != null) UserLevel = (byte)info.InfoMisc?.UserLevel;
        }
    }
}
