/*
 * Carries the file-level values read from the header; DatadefinitionCrc stays null unless a reader
 * sets it, and DeviceIdentType stays Unknown unless the file version provides it.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  public class EventLogFileHeader
  {
    public uint WriteIndex { get; set; }
    public uint RegionCount { get; set; }

    public Version Version { get; set; }

    public string SerialNumber { get; set; }

    public string OrderNumber { get; set; }

    public uint? DatadefinitionCrc { get; set; }
    public DeviceIdentType DeviceIdentType { get; set; } = DeviceIdentType.Unknown;
  }
}
