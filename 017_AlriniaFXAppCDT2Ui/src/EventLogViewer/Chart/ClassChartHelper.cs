using SciChart.Core.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
	/// <summary>
	/// Helper class for the ClassChart
	/// </summary>
	public class ClassChartHelper
	{
		/// <summary>
		/// Returns a list of lists, grouped by the event code id
		/// </summary>
		/// <param name="eventBaseList"></param>
		/// <returns></returns>
		public static List<List<UiEventBase>> GetCodeIdLists(IEnumerable<UiEventBase> eventBaseList)
		{
			// Groups keep first-seen order of their codes, and events inside a group keep input
			// order. For codes 5, 7, 5 the result is [[5, 5], [7]]. Each event scans all groups,
			// so cost grows with events times groups.
			var solidedUiEventsList = new List<List<UiEventBase>>();
			
			foreach (var currentUiEvent in eventBaseList)
			{
				var added = false;
				if (0 < solidedUiEventsList.Count)
				{
					foreach (var list in solidedUiEventsList)
					{
						var obj = list.FirstOrDefault(x => x.EventCodeId == currentUiEvent.EventCodeId);
						if (obj != null)
						{
							list.Add(currentUiEvent);
							added = true;
							break;
						}
					}
				}

				// An event whose code matches no existing group starts a new one, which also
				// covers the first event.
				if (!added)
				{
					var list = new List<UiEventBase> { currentUiEvent };
					solidedUiEventsList.Add(list);
				}
			}

			return solidedUiEventsList;
		}
	}
}
