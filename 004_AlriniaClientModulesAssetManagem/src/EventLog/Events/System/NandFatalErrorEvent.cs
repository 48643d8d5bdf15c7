/*
 * Represents a fatal NAND error entry whose heading is a fixed localized text from TextHelper.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class NandFatalErrorEvent : EventBase
	{
		public NandFatalErrorEvent(EventLogEvent @event, EvtClassNameResolver resolver, ProductType deviceIdentType) : base(@event, resolver, deviceIdentType)
		{
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeNandFatalError;
		}

		/// <summary>
		/// The entry carries no parameter data to show, so the parameter text is always empty.
		/// </summary>
		protected override string GetParameter()
		{
			return string.Empty;
		}
	}
}
