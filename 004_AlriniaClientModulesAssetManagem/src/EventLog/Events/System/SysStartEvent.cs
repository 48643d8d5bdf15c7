/*
 * Represents a system-start entry with a fixed localized heading and no parameter text.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class SysStartEvent : EventBase
	{
		public SysStartEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			// Both arguments are checked for null only after the base constructor has already run
			// with them.
			if (eventLogEvent == null)
			{
				throw new ArgumentNullException("eventLogEvent");
			}
			if (classNameNameResolver == null)
			{
				throw new ArgumentNullException("classNameNameResolver");
			}
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeSys;
		}
		protected override string GetParameter()
		{
			// Nothing from the parameters is shown.
			return string.Empty;
		}
	}
}
