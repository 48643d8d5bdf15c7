/*
 * Represents a power-on event log entry: the heading is a fixed localized text, and GetParameter
 * always returns an empty string.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class PowerOnEvent : EventBase
	{
		public PowerOnEvent(EventLogEvent pwrEvent, EvtClassNameResolver resolver, ProductType deviceIdentType)
			: base(pwrEvent, resolver, deviceIdentType)
		{
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodePowerOn;
		}
		protected override string GetParameter()
		{
			return string.Empty;
		}
	}
}
