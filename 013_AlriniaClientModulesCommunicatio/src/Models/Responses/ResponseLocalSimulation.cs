using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseLocalSimulation
    /// 
    public class ResponseLocalSimulation : DataObjectResponse
    {
        /// 
        /// Initial constructor
        /// 
        public ResponseLocalSimulation()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseLocalSimulation(ResponseInfo info) : base(info)
        {
        }
    }
}
