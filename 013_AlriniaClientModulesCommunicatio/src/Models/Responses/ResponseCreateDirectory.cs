using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseCreateDirectory.
    /// 
    public class ResponseCreateDirectory : Response
    {
        /// 
        /// Path value
        /// 
        public string Path { get; set; }
        
        /// 
        /// ErrorDetails
        /// 
        public string ErrorDetails { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseCreateDirectory()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseCreateDirectory(ResponseInfo info) : base(info)
        {
        }
    }
}
