/*
 * Formats a characteristic-reset entry, reporting the characteristic type and number held in the
 * first two parameter words.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Globalization;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class ResetCharacteristicsEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public ResetCharacteristicsEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogEvent.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeResetCharacteristics;
		}

		protected override string GetParameter()
		{
			// Words 0 and 1 are printed as plain numbers after their labels, e.g. "<Type>: 2
			// <Number>: 5"; fewer than two words throws IndexOutOfRangeException.
			return string.Format(CultureInfo.InvariantCulture, "{0}: {1} {2}: {3}", TextHelper.TypeOfCharacteristic,
				_parameter[0],
				TextHelper.NumberText,
				_parameter[1]);
		}
	}
}
