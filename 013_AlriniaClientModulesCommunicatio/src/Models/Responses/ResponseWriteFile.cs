/*
 * Result of one write-file step that keeps the raw ResponseInfo and takes completion and cancel
 * state from its FTP part.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Response of the write file request.
	/// 
    public class ResponseWriteFile : Response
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
        
        /// 
        /// Initial constructor
        /// 
        public ResponseWriteFile()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseWriteFile(ResponseInfo info) : base(info)
        {
            // The full info is kept so callers can still reach InfoFtp details such as packet
            // index or checksum.
            Info = info;

            // Without an FTP part IsCompleted and IsCanceled both stay false.
            if (info.InfoFtp != null)
            {
                IsCompleted = info.InfoFtp.IsCompleted;
                // A Result of 204 is the only value that marks the write as canceled.
                IsCanceled = info.Result == 204;
            }
        }
    }
}
