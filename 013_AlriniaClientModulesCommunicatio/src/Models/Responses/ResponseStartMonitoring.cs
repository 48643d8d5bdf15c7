using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// ResponseStartMonitoring
	/// 
	/// 
    public class ResponseStartMonitoring: DataObjectResponse
	{
		/// 
		/// Initial constructor
		/// 
		public ResponseStartMonitoring()
		{}

		/// 
		/// Constructor
		/// 
		public ResponseStartMonitoring(ResponseInfo info) : base(info)
		{}
	}
}
