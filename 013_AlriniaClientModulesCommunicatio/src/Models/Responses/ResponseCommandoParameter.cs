using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Response auf das Kommando.Parameter Lesen.
	/// 
	/// 
    public class ResponseCommandoParameter : DataObjectResponse
    {
        /// 
        /// Initial constructor
        /// 
        public ResponseCommandoParameter()
        {}
    }
}
