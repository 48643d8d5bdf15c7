/*
 * Result of one chunk of a transfer that keeps the raw ResponseInfo and takes completion and
 * cancel state from its FTP part.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response.
    /// 
    public class ResponseChunkOfData : Response
    {
        /// 
        /// IsCanceled
        /// 
        public bool IsCanceled { get; set; }
        
        /// 
        /// IsCompleted
        /// 
        public bool IsCompleted { get; set; }
        
        /// 
        /// Info
        /// 
        public ResponseInfo Info { get; set; }

        public ResponseChunkOfData()
        {
        }

        public ResponseChunkOfData(ResponseInfo info) : base(info)
        {
            // The full info is kept so callers can still reach InfoFtp fields such as packet index
            // and data.
            Info = info;
            
            // Without an FTP part IsCompleted and IsCanceled both stay false.
            if (info.InfoFtp != null)
            {
                IsCompleted = info.InfoFtp.IsCompleted;
                // A Result of 204 is the only value that marks the chunk as canceled.
                IsCanceled = info.Result == 204;
            }
        }
    }
}
