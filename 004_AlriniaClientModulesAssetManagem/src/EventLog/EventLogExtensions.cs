/*
 * Filters event sequences by class and code id; GetActiveBoolEvents also keeps only matches whose
 * value, read through IValueEvent, is 1.
 */
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog
{
	public static class EventLogExtensions
	{
		public static IEnumerable<EventBase> GetActiveBoolEvents(this IEnumerable<EventBase> events, int classId, int codeId)
		{
			// The filter is deferred and runs only when the result is enumerated.
			return events.Where(x => x.ClassId == classId && x.CodeId == codeId && ((IValueEvent)x).Value == 1);
		}

		public static IEnumerable<EventBase> GetEvents(this IEnumerable<EventBase> events, int classId, int codeId)
		{
			return events.Where(x => x.ClassId == classId && x.CodeId == codeId);
		}
	}
}
