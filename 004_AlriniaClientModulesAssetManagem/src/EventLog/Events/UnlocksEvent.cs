/*
 * Formats a lock-state entry with no heading of its own, where the first parameter word tells
 * whether access was locked or unlocked.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
	using Ac2EvtLogFile;

	internal class UnlocksEvent : EventBase
	{
		private readonly ushort[] _parameter;
		/// <summary>
		/// Filled once by the constructor, so a later TextHelper.UpdateTexts call does not change
		/// text already built here.
		/// </summary>
		private string _paramText;
		public UnlocksEvent(EventLogEvent eventLogEvent, EvtClassNameResolver evtClassNameNameResolver, ProductType deviceIdentType) : base(eventLogEvent, evtClassNameNameResolver, deviceIdentType)
		{
			if (eventLogEvent == null)
			{
				throw new ArgumentNullException("eventLogEvent");
			}
			_parameter = eventLogEvent.Parameter;
			// Requires at least one parameter word; an empty array throws here while the object is
			// being constructed.
			Init();
		}

		protected override string GetCodeIdText()
		{
			return string.Empty;
		}

		protected override string GetParameter()
		{
			return _paramText;
		}

		private void Init()
		{
			_paramText = GetParam();
		}

		private string GetParam()
		{
			var param = _parameter[0];
			var retVal = new StringBuilder();
			retVal.Append(TextHelper.StatusHeader).Append(": ");
			// 0 shows the Locked text, 1 the Unlocked text, and any other value its number, e.g.
			// "<Status>: 4".
			if (param == 0)
			{
				retVal.Append(TextHelper.Locked);
			}
			else if (param == 1)
			{
				retVal.Append(TextHelper.Unlocked);
			}
			else
			{
				retVal.Append(param.ToString());
			}
			return retVal.ToString();
		}
	}
}
