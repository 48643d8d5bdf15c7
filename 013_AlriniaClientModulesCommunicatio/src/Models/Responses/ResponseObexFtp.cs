/*
 * Response holding the raw data bytes of a file transfer reply.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	///  ResponseObexFtp
	/// 
	public class ResponseObexFtp : Response
	{
		/// <summary>
		/// Refers to the same array as the first entry of info.Values, not a copy.
		/// </summary>
		public byte[] Data { get; set; }

		/// 
		/// Initial constructor
		/// 
		public ResponseObexFtp()
		{
		}

		/// 
		/// Constructor
		/// 
		public ResponseObexFtp(ResponseInfo info) : base(info)
		{
			// Value gives null when info.Values is null, so Data can be null.
			Data = info.Value;
		}
	}
}
