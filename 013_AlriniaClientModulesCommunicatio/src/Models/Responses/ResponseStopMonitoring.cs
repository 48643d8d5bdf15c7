using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// ResponseStopMonitoring
	/// 
	/// 
    public class ResponseStopMonitoring:DataObjectResponse
	{
		/// 
		/// Initial constructor
		/// 
		public ResponseStopMonitoring()
		{}

		/// 
		/// Constructor
		/// 
		public ResponseStopMonitoring(ResponseInfo info) : base(info)
		{}
	}
}
