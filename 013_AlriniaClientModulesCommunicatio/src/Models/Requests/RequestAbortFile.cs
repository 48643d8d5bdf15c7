using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
	/// 
	/// Represents a request to abort a file at device.
	/// 
	public class RequestAbortFile : Request
	{
		/// 
		/// Initial constructor
		/// 
		public RequestAbortFile()
		{
		}
	}
}
