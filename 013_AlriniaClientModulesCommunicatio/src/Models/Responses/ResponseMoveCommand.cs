using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Response for publish remote control command request with a status value
	/// 
    public class ResponseMoveCommand : Response
	{
		/// 
		/// status
		/// 
		public byte Status { get; set; }
		
		/// 
		/// Constructor
		/// 
        public ResponseMoveCommand()
        {
        }

		/// 
		/// Constructor
		/// 
		public ResponseMoveCommand(ResponseInfo info)
			: base(info)
		{
			Result = info.Result;
			// Status is the first byte of the first value, or 0 when there is no non-empty first
			// value.
			Status = info.HasFirstValue ? info.Values[0][0] : (byte)0;
		}


	}
}
