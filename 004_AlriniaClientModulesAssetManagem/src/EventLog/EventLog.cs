/*
 * Combines the events and event log files of one device into a single time-ordered log. The
 * constructor rejects a null or empty file list and files whose header serial numbers differ. It
 * then sorts events by time stamp and files by last write time, and takes the order and serial
 * number from the earliest-written file. ValidTimeStamps, the overall ring buffer span and the
 * gaps between the files' writable regions are set only when events exist and the latest one has a
 * real time stamp; otherwise they stay false or null. IsActive reads the state of a class and code
 * from the latest matching event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog
{
	public class EventLog
	{
		public string OrderNo { get; }

		public string SerialNo { get; }

		public ProductType ProductType { get; }

		public IReadOnlyList<EventBase> EventListOrdered { get; }

		public IReadOnlyList<EventLogFile> EventLogFilesOrdered { get; }

		public DateCouple RingBufferStartEndCouple { get; }

		public IReadOnlyList<DateCouple> InterruptDateCouples { get; }

		public bool ValidTimeStamps { get; }

		public EventLog(ProductType productType, IReadOnlyList<EventBase> eventList, IReadOnlyList<EventLogFile> eventLogFiles)
		{
			if (eventLogFiles == null)
			{
				throw new ArgumentNullException(nameof(eventLogFiles));
			}

			if (eventLogFiles.Any() == false)
			{
				throw new ArgumentException("List of Event Log Files empty!", nameof(eventLogFiles));
			}

			var firstLogFile = eventLogFiles.First();

			if (eventLogFiles.Any(x => x.EventLogFileHeader.SerialNumber != firstLogFile.EventLogFileHeader.SerialNumber))
			{
				throw new ArgumentException("Serial number of Event Log Files are different!", nameof(eventLogFiles));
			}

			this.ProductType = productType;
			this.EventListOrdered = eventList.OrderBy(x => x.TimeStamp).ToList();
			this.EventLogFilesOrdered = eventLogFiles.OrderBy(x => x.LastTimeWriteUTC).ToList();

			this.OrderNo = this.EventLogFilesOrdered.First().EventLogFileHeader.OrderNumber;
			this.SerialNo = this.EventLogFilesOrdered.First().EventLogFileHeader.SerialNumber;

			if (EventListOrdered.Any() == false)
			{
				return;
			}

			// After the ascending sort the last event has the latest stamp, so MinValue here means
			// every stamp is MinValue.
			if (this.EventListOrdered.Last().TimeStamp == DateTime.MinValue)
			{
				return;
			}

			this.ValidTimeStamps = true;
			// The span runs from the earliest ring buffer start to the latest ring buffer end over
			// all files.
			this.RingBufferStartEndCouple = DateCouple.Create
			(
				this.EventLogFilesOrdered.Select(x => x.RingBufferStartEndCouple).OrderBy(y => y.StartDate).First().StartDate,
				this.EventLogFilesOrdered.Select(x => x.RingBufferStartEndCouple).OrderBy(y => y.EndDate).Last().EndDate
			);

			this.InterruptDateCouples = this.GetInterruptCouples(eventLogFiles);
		}

		public bool IsActive(int classId, int codeId)
		{
			var couples = this.EventListOrdered.Where(x => x.ClassId == classId && x.CodeId == codeId).ToList();

			// Only the latest matching event decides; no match, or a latest event that carries no
			// value, counts as inactive.
			if ((couples.Any() == false) || (couples.Last() is IValueEvent) == false)
			{
				return false;
			}

			return ((IValueEvent)couples.Last()).Value == 1;
		}

		private List<DateCouple> GetInterruptCouples(IReadOnlyList<EventLogFile> eventLogFiles)
		{
			var interuptDateCouples = new List<DateCouple>();

			// A gap can only lie between two files, so a single file yields an empty list.
			if (eventLogFiles.Count <= 1)
			{
				return interuptDateCouples;
			}

			var regions = new List<DateCouple>();
			foreach (var fs in eventLogFiles)
			{
				var region = fs.FileRegions.FirstOrDefault(x => x.IsReadOnly == false);
				if (region?.EventsStartEndCouple != null)
				{
					regions.Add(region.EventsStartEndCouple);
				}
			}

			regions = regions.OrderBy(x => x.StartDate).ToList();

			// The sweep keeps the furthest end seen so far; for example, spans 1–3, 2–5 and 7–9
			// give lastDate 3, then 5, and one gap from 5 to 7.
			var lastDate = DateTime.MinValue;
			for (int i = 0; i < regions.Count; i++)
			{
				if (i >= regions.Count - 1)
				{
					break;
				}

				var regionActual = regions[i];
				var regionNext = regions[i + 1];

				if (lastDate < regionActual.EndDate)
				{
					lastDate = regionActual.EndDate;
				}

				if (lastDate < regionNext.StartDate)
				{
					interuptDateCouples.Add(DateCouple.Create(lastDate, regionNext.StartDate));
					// After the reset, the next iteration takes the following region's own end
					// date as its starting point.
					lastDate = DateTime.MinValue;
				}
			}

			return interuptDateCouples;
		}
	}
}
