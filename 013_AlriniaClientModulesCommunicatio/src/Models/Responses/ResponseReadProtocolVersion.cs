using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseReadProtocolVersion
    /// 
    public class ResponseReadProtocolVersion : Response
    {
        /// 
        /// Version
        /// 
        public string Version { get; set; }
        
        /// 
        /// Initial constructor
        /// 
        public ResponseReadProtocolVersion()
        {

        }        
    }
}
