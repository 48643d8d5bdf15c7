/*
 * Result of reading a whole file: data bytes, size and a cancel flag next to the base fields.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response on the reading of the file.
    /// 
    public class ResponseReadFile : Response
    {
        /// 
        /// Data
        /// 
        public byte[] Data { get; set; }

        /// 
        /// Size
        /// 
        public long Size { get; set; }
        
        /// 
        /// IsCancelled
        /// 
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Data, Size and IsCancelled stay at their defaults until set.
        /// </summary>
        public ResponseReadFile()
        {
        }

        /// <summary>
        /// Only the base header fields come from info; file data is not taken from it.
        /// </summary>
        public ResponseReadFile(ResponseInfo info) : base(info)
        {
        }
    }
}
