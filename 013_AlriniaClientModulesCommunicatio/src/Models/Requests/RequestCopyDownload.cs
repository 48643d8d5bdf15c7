using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
	/// 
	/// Represents a request to Copy Download a file at GX_ACT device.
	/// 
	public class RequestCopyDownload : Request
	{
		/// 
		/// Initial constructor
		/// 
		public RequestCopyDownload()
		{
		}
	}
}
