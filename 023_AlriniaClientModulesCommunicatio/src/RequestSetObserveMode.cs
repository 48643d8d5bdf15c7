/*
 * Set-mode request that passes mode code 120 to the RequestSetMode base.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Requests;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
	public class RequestSetObserveMode : RequestSetMode
	{
		public RequestSetObserveMode() : base(120) { }
	}
}
