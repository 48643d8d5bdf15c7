using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Response on the reading of the blockwise Dataobjects.
	/// 
	public class ResponseReadDeviceValues : Response
	{
        /// 
        /// Initial constructor
        /// 
		public ResponseReadDeviceValues()
		{
		}
	}
}
