/*
 * Holds the events of one log region, either decoded from a normalized stream of consecutive
 * 28-byte records or taken from a ready list, together with the earliest and latest valid
 * timestamps among them. Decoding happens in the constructor before the time span is computed, so
 * EventsStartEndCouple matches the events present at construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  public class FileRegion
  {
    public bool IsReadOnly { get; }
    public bool IsFull { get; }

    public DateCouple EventsStartEndCouple { get; }

    public List<EventLogEvent> Events { get; } = new List<EventLogEvent>();

    public FileRegion(Stream normalizedRegion, bool isReadOnly, bool isFull, int regionIndex)
    {
      IsReadOnly = isReadOnly;
      IsFull = isFull;
      AddEvents(normalizedRegion, isReadOnly, regionIndex);
      EventsStartEndCouple = GetStartEndCouple();
    }

    /// <summary>
    /// Uses the given list itself as Events, replacing the empty default list.
    /// </summary>
    public FileRegion(List<EventLogEvent> events, bool isReadOnly, bool isFull)
    {
      Events = events;
      IsFull = isFull;
      IsReadOnly = isReadOnly;

      EventsStartEndCouple = GetStartEndCouple();
    }

    /// <summary>
    /// Returns null when there are no events or when all of them carry DateTime.MinValue; after
    /// sorting, a MinValue last element means every timestamp is MinValue.
    /// </summary>
    private DateCouple GetStartEndCouple()
    {
      if (!Events.Any())
        return null;

      var orderedEvents = Events.OrderBy(x => x.TimeStamp).ToList();
      if (orderedEvents.Last().TimeStamp == DateTime.MinValue)
        return null;
      return DateCouple.Create(orderedEvents.First(x => x.TimeStamp != DateTime.MinValue).TimeStamp,
          orderedEvents.Last().TimeStamp);
    }

    /// <summary>
    /// Reads records until the stream ends, storing the region index on every event and counting
    /// Index from 0; the stream is rewound to 0 at the end.
    /// </summary>
    private void AddEvents(Stream normalizedRegion, bool isReadOnly, int regionIndex)
    {
      var br = new BinaryReader(normalizedRegion);
      var currentIndex = 0;
      while (normalizedRegion.Position < normalizedRegion.Length)
{
        var evt = new EventLogEvent {ReadOnly = isReadOnly, Index = currentIndex++};

        var msec = br.ReadUInt16();
        var sec = br.ReadByte();
        var min = br.ReadByte();
        var hour = br.ReadByte();
        var day = br.ReadByte();
        var month = br.ReadByte();
        // The year is stored as an offset from 2000.
        var year = br.ReadByte();

        try
        {
          // Zero or out-of-range date bytes mark the timestamp as unknown instead of failing the
          // whole region; other invalid combinations, such as the 31st of a 30-day month or an
          // hour above 23, are caught below.
          if (year == 0 || month == 0 || day == 0 || month > 12 || day > 31)
          {
            evt.TimeStamp = DateTime.MinValue;
          }
          else
          {
            evt.TimeStamp = new DateTime(year + 2000, month, day, hour, min, sec, msec);
          }
        }
        catch (ArgumentOutOfRangeException)
        {
          evt.TimeStamp = DateTime.MinValue;
        }
        
        evt.EvtClassId = br.ReadUInt16();

        evt.EvtCodeId = br.ReadUInt16();

        evt.RegionIndex = regionIndex;

        // A trailing record that is shorter than its 16 parameter bytes is dropped without being
        // added.
        if (normalizedRegion.Position + EventLogFileFactory.SizeOfParameter > normalizedRegion.Length)
          break;

        var evt_data = new ushort[8];
        for (var i = 0; i < 8; i++)
          evt_data[i] = br.ReadUInt16();

        evt.Parameter = evt_data;

        Events.Add(evt);
      }

      normalizedRegion.Seek(0, SeekOrigin.Begin);
    }
  }
}
