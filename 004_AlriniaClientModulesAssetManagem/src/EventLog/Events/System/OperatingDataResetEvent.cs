/*
 * Formats an operating-data reset entry as a status line telling which kind of user started it.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
	using Ac2EvtLogFile;

	internal class OperatingDataResetEvent : EventBase
	{
		private readonly ushort[] _parameter;
		public OperatingDataResetEvent(EventLogEvent eventLogMsg, EvtClassNameResolver classNameNameResolver, ProductType deviceIdentType)
			: base(eventLogMsg, classNameNameResolver, deviceIdentType)
		{
			_parameter = eventLogMsg.Parameter;
		}
		protected override string GetCodeIdText()
		{
			return TextHelper.MessageCodeOperatingData;
		}

		protected override string GetParameter()
		{
			// Only word 0 is read, and the array must not be empty.
			var param = _parameter[0];
			var retVal = new StringBuilder();
			retVal.Append(TextHelper.StatusHeader).Append(": ");
			// 0 maps to the User text, 1 to the System1 text, and any other value is printed as
			// its number, so 7 gives "<Status>: 7".
			if (param == 0)
			{
				retVal.Append(TextHelper.User);
			}
			else if (param == 1)
			{
				retVal.Append(TextHelper.System1);
			}
			else
			{
				retVal.Append(param.ToString());
			}
			return retVal.ToString();
		}
	}
}
