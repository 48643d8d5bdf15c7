using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseGlobalSimulation
    /// 
    public class ResponseGlobalSimulation : Response
    {
        /// 
        /// Initial constructor
        /// 
        public ResponseGlobalSimulation()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseGlobalSimulation(ResponseInfo info) : base(info)
        {
        }
    }
}
