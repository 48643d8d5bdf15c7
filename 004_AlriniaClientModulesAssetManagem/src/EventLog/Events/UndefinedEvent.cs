/*
 * Serves as a fallback entry for events with no dedicated class, showing the raw code number as
 * the heading and all parameter words as a bracketed list.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
	public class UndefinedEvent : EventBase
	{
		public UndefinedEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType productType)
			: base(eventLogEvent, classNameNameResolver, productType)
		{

		}
		protected override string GetCodeIdText()
		{
			// CodeId comes from the base class and is printed in its plain numeric form.
			return CodeId.ToString();
		}

		protected override string GetParameter()
		{
			var resultBuilder = new StringBuilder();
			resultBuilder.Append("[");
			// A separator follows every word except the last, so words 1, 2 and 3 give "[1, 2,
			// 3]", and an empty array gives "[]".
			for (int i = 0; i < EventLogEvent.Parameter.Length; i++)
			{
				ushort uterm = EventLogEvent.Parameter[i];
				resultBuilder.Append(uterm.ToString());
				if (i < EventLogEvent.Parameter.Length - 1)
					resultBuilder.Append(", ");
			}
			resultBuilder.Append("]");
			return resultBuilder.ToString();
		}
	}
}
