/*
 * Formats a characteristic-save entry with the same type-and-number parameter text as the reset
 * entry, but with its own heading.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Globalization;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class SaveCharacteristicsEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public SaveCharacteristicsEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogEvent.Parameter;
		}

		protected override string GetCodeIdText()
		{
			// Every "1" character is removed from the localized Characteristics text, not only a
			// trailing one.
			return TextHelper.Characteristics.Replace("1", string.Empty);
		}

		protected override string GetParameter()
		{
			// Word 0 is the characteristic type and word 1 its number; both must exist.
			return string.Format(CultureInfo.InvariantCulture, "{0}: {1} {2}: {3}", TextHelper.TypeOfCharacteristic,
				_parameter[0],
				TextHelper.NumberText,
				_parameter[1]);
		}
	}
}
