/*
 * Mirrors one 24-byte entry of the region table: byte offsets of the region and its write index,
 * the event counts, and flag bits in Info, where bit 0 means read-only and bit 2 means full.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  /// <summary>
  /// c# structure for ac2evt.log file header
  /// </summary>
  internal struct EventLogFileRegionInfo
  {
    public uint StartAddr { get; set; }
    public uint EndAddr { get; set; }
    public uint MaxEvtCount { get; set; }
    public uint EvtCount { get; set; }
    public uint WriteIndex { get; set; }
    public uint Info { get; set; }
  }
}
