/*
 * Shows an event-filter entry as two hexadecimal numbers built from four parameter words, each
 * pair of words forming one 32-bit value.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class EvtFilterEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public EvtFilterEvent(EventLogEvent eventLogMsg, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogMsg, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogMsg.Parameter;
		}

		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeEvtFilter;
		}

		protected override string GetParameter()
		{
			var lowValUi8Bytes = BitConverter.GetBytes(_parameter[0]);
			var lowValLsb = BitConverter.GetBytes(_parameter[1]);
			var highValMsb = BitConverter.GetBytes(_parameter[2]);
			var highValUi8Bytes = BitConverter.GetBytes(_parameter[3]);

			// ToUInt32 reads only the first four bytes, so lowVal comes from words 0 and 1 and the
			// trailing bytes are ignored; on a little-endian machine, words 0x1234 and 0xABCD give
			// 0xABCD1234.
			var lowValBytes = lowValUi8Bytes.Concat(lowValLsb).Concat(highValMsb).ToArray();
			// highVal takes word 2 as its low half and word 3 as its high half; fewer than four
			// words throws.
			var highValBytes = highValMsb.Concat(highValUi8Bytes).ToArray();
			var lowVal = BitConverter.ToUInt32(lowValBytes, 0);
			var highVal = BitConverter.ToUInt32(highValBytes, 0);
			// X8 pads each value to eight hexadecimal digits, e.g. "0x0000ABCD".
			return string.Format(CultureInfo.InvariantCulture, "0x{0:X8} 0x{1:X8}", lowVal, highVal);
		}
	}
}
