using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Response for publish remote control command request with a status value
	/// 
    public class ResponseGetRemoteControlCommand : ResponseMoveCommand
	{
		/// 
		/// Constructor
		/// 
        public ResponseGetRemoteControlCommand()
        {
        }

	}
}
