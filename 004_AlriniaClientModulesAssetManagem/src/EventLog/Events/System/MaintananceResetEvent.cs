/*
 * Describes a maintenance-account reset: the first word selects a localized parameter name, and
 * the next two form the previous account value.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Globalization;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class MaintananceResetEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public MaintananceResetEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogEvent.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeMaintanReset;
		}

		protected override string GetParameter()
		{
			// The key is "PRM_" plus word 0. Word 1 becomes the high 16 bits and word 2 the low 16
			// bits, because the cast and the shift bind before the OR, so 1 and 2 give 65538.
			return string.Format(CultureInfo.InvariantCulture, "{0}; {1}: {2}", 
				TextHelper.GetText(string.Format(CultureInfo.InvariantCulture, "PRM_{0}", _parameter[0])),
				TextHelper.OldNormAccount,
				(uint)_parameter[1] << 16 | _parameter[2]);
		}
	}
}
