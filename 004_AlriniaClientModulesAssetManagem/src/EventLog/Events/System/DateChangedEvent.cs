/*
 * Formats a date-change event log entry, showing the first three parameter words as day, month and
 * year separated by slashes, with the heading taken from TextHelper.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Globalization;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class DateChangedEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public DateChangedEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogEvent, classNameNameResolver, deviceIdentType)
		{
			// The null check runs only after the base constructor has already been handed the same
			// argument.
			if (eventLogEvent == null)
			{
				throw new ArgumentNullException("eventLogEvent");
			}
			_parameter = eventLogEvent.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeDate;
		}

		protected override string GetParameter()
		{
			var dayPart = _parameter[0];
			var monthPart = _parameter[1];
			var yearPart = _parameter[2];
			var retVal = new StringBuilder();
			// Each part is padded to at least two digits with the invariant culture, so 7, 3 and
			// 2024 give "07/03/2024", while a year of 5 gives "05".
			retVal.Append(dayPart.ToString("D2", CultureInfo.InvariantCulture))
				.Append("/")
				.Append(monthPart.ToString("D2", CultureInfo.InvariantCulture))
				.Append("/")
				.Append(yearPart.ToString("D2", CultureInfo.InvariantCulture));
			return retVal.ToString();
		}
	}
}
