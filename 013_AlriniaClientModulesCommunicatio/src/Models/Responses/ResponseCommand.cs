/*
 * Command response with no fields beyond the base Response.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	public class ResponseCommand : Response
	{
		/// 
		/// Initial constructor
		/// 
		public ResponseCommand()
		{
			
		}
	}
}
