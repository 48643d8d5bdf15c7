/*
 * Set-mode request that passes mode code 34 to the RequestSetMode base.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Requests;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
	public class RequestSetSimulationMode : RequestSetMode
	{
		public RequestSetSimulationMode() : base(34) { }
	}
}
