using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseReadDataObjectBlock
    /// 
    public class ResponseReadDataObjectBlock : Response
    {
        /// 
        /// Initial constructor
        /// 
        public ResponseReadDataObjectBlock()
        {
        }
    }
}
