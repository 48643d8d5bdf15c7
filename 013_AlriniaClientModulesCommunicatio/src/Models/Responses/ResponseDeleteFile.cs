using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseDeleteFile.
    /// 
    public class ResponseDeleteFile : Response
    {
        /// 
        /// Path
        /// 
        public string Path { get; set; }
        
        /// 
        /// ErrorDetails
        /// 
        public string ErrorDetails { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseDeleteFile()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseDeleteFile(ResponseInfo info) : base(info)
        {
        }
    }
}
