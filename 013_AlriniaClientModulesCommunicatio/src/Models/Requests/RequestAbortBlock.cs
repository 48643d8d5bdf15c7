using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
	/// 
	/// Represents a request to abort a block transfer at device.
	/// 
	public class RequestAbortBlock : Request
	{
		/// 
		/// Initial constructor
		/// 
		public RequestAbortBlock()
		{
		}
	}
}
