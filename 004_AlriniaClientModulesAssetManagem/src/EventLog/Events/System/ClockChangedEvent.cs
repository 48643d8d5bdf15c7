/*
 * Formats a clock-change event log entry: the heading comes from TextHelper, and the parameter
 * text is the first three parameter words shown as a time with each part padded to two digits.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Globalization;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class ClockChangedEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public ClockChangedEvent(EventLogEvent eventLogMsg, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogMsg, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogMsg.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeClock;
		}

		protected override string GetParameter()
		{
			// Parameter must hold at least three words; a shorter array throws
			// IndexOutOfRangeException when the text is built.
			var hourPart = _parameter[0];
			var minutePart = _parameter[1];
			var secondsPart = _parameter[2];
			var retVal = new StringBuilder();
			// D2 pads to at least two digits, so 9, 5 and 3 give "09:05:03"; values over 99 keep
			// all their digits.
			retVal.AppendFormat(CultureInfo.InvariantCulture, "{0:D2}", hourPart)
				.Append(":")
				.AppendFormat(CultureInfo.InvariantCulture, "{0:D2}", minutePart)
				.Append(":")
				.AppendFormat(CultureInfo.InvariantCulture, "{0:D2}", secondsPart);
			return retVal.ToString();
		}
	}
}
