/*
 * Gathers one parsed event log: its header, its regions in file order, and the file name and write
 * time it was read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  public class EventLogFile
  {
    public string FileName { get; set; }
    public DateTime LastTimeWriteUTC { get; set; }

    public DateCouple RingBufferStartEndCouple => RingbufferRegion.EventsStartEndCouple;

    public EventLogFileHeader EventLogFileHeader { get; set; }

    public List<FileRegion> FileRegions { get; set; } = new List<FileRegion>();

    /// <summary>
    /// The ring buffer is the first region not flagged read-only; First throws
    /// InvalidOperationException when every region is read-only, and so does
    /// RingBufferStartEndCouple.
    /// </summary>
    public FileRegion RingbufferRegion => FileRegions.First(x => !x.IsReadOnly);
  }
}
