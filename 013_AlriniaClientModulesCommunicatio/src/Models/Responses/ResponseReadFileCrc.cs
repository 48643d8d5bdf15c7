/*
 * Result of asking for a file's checksum, taken from the FTP part of the reply.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseReadFileCrc
    /// 
    public class ResponseReadFileCrc : Response
    {
        /// 
        /// FilePath
        /// 
        public string FilePath { get; set; }
        
        /// 
        /// Checksum
        /// 
        public uint Checksum { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseReadFileCrc()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseReadFileCrc(ResponseInfo info) : base(info)
        {
            // Without an FTP part Checksum stays 0, which cannot be told apart from a real
            // checksum of 0.
            if (info.InfoFtp != null) Checksum = info.InfoFtp.Checksum;
        }
    }
}
