/*
 * Parses the new file format: a CRC uint32 at 0, a version at 8, the region count at 12, a 20-byte
 * serial at 16 and a 20-byte order number at 36. The region table follows at 56, with six uint32
 * values per region, and from version 3.1 a device identity type sits at offset 248. Each region
 * is a ring buffer of 28-byte records. NormalizeStream copies it into a MemoryStream newest-first,
 * starting at the write index and wrapping round from the end address. That stream becomes a
 * FileRegion whose read-only and full flags come from bits of the region's Info word.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;

using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  public class NewEventLogFileFactory : EventLogFileFactory
  {
    /// <summary>
    /// The version starts at this offset, and DummyLen + 8 = 16 is where the serial begins, past
    /// the version and the region count.
    /// </summary>
    private const long DummyLen = 8;

    public NewEventLogFileFactory(Stream fs) : base(fs)
    {
    }

    protected override void GetSerialAndOrderNumber(out string serialNumber, out string orderNumber)
    {
      serialNumber = null;
      orderNumber = null;

      if (FileStream == null)
        return;

      var startPos = DummyLen + 8;

      FileStream.Seek(startPos, SeekOrigin.Begin);
      var bw = new BinaryReader(FileStream);

      // serial
      var serialBytes = bw.ReadBytes(WorksNumberSize);
      // The field is 20 bytes of ASCII padded with NULs, so the padding is cut off first and the
      // surrounding whitespace after it.
      serialNumber = Encoding.ASCII.GetString(serialBytes).TrimEnd('\0').Trim();

      // order/commission
      var workBytes = bw.ReadBytes(CommissionNoSize);
      orderNumber = Encoding.ASCII.GetString(workBytes).TrimEnd('\0').Trim();    
    }

    protected override EventLogFile CreateFile()
    {
      if (FileStream == null)
        return null;

      FileStream.Seek(0, SeekOrigin.Begin);

      var eventLogFile = new EventLogFile();
      var br = new BinaryReader(FileStream);

      eventLogFile.EventLogFileHeader = new EventLogFileHeader();

      eventLogFile.EventLogFileHeader.DatadefinitionCrc = br.ReadUInt32();

      // Jumps over the 4 bytes that follow the CRC, because the version begins at offset 8.
      FileStream.Seek(DummyLen, SeekOrigin.Begin);

      eventLogFile.EventLogFileHeader.WriteIndex = 0; 

      var versionBytes = br.ReadBytes(4);
      // Byte 1 is the major and byte 0 the minor part; bytes 01 03 give version 3.1.
      eventLogFile.EventLogFileHeader.Version = new Version(versionBytes[1], versionBytes[0]);

      eventLogFile.EventLogFileHeader.RegionCount = br.ReadUInt32();

      var serialBytes = br.ReadBytes(WorksNumberSize);
      var tmpSerialNumber = Encoding.ASCII.GetString(serialBytes);
      eventLogFile.EventLogFileHeader.SerialNumber = tmpSerialNumber.TrimEnd('\0').Trim();

      var workBytes = br.ReadBytes(CommissionNoSize);
      var tmpWorkNumber = Encoding.ASCII.GetString(workBytes);
      eventLogFile.EventLogFileHeader.OrderNumber = tmpWorkNumber.TrimEnd('\0').Trim();

      // Each region descriptor takes 24 bytes, so a count that cannot fit in the bytes left is
      // rejected before the loop reads past the end; 100 remaining bytes allow at most 4 regions.
      if (eventLogFile.EventLogFileHeader.RegionCount > (FileStream.Length - FileStream.Position) / (6 * sizeof(uint)))
        throw new InvalidDataException("Event log region count exceeds the file size.");

      IList<EventLogFileRegionInfo> infos = new List<EventLogFileRegionInfo>();

      for (int i = 0; i < eventLogFile.EventLogFileHeader.RegionCount; i++)
      {
        var fileRegionInfo = new EventLogFileRegionInfo()
        {
          StartAddr = br.ReadUInt32(),
          EndAddr = br.ReadUInt32(),
          MaxEvtCount = br.ReadUInt32(),
          EvtCount = br.ReadUInt32(),
          WriteIndex = br.ReadUInt32(),
          Info = br.ReadUInt32()
        };
        infos.Add(fileRegionInfo);
      }

      // Files older than 3.1 have no device identity type field, so it is read only for 3.1 or
      // later, from absolute offset 248 as a uint16.
      if (eventLogFile.EventLogFileHeader.Version >= new Version(3, 1))
      {
        br.BaseStream.Seek(248, SeekOrigin.Begin);

        eventLogFile.EventLogFileHeader.DeviceIdentType = (DeviceIdentType)br.ReadUInt16();
      }

      // Counts the descriptors in table order, giving each FileRegion its position in the table.
      var regionIndex = 0;
      foreach (var info in infos)
      {
        var normalizedRegion = NormalizeStream(FileStream, info);

        var isReadOnly = IsReadOnly(info);
        var isRegionFull = IsRegionFull(info);

        var fileRegion = new FileRegion(normalizedRegion, isReadOnly, isRegionFull, regionIndex);

        eventLogFile.FileRegions.Add(fileRegion);
        // The MemoryStream is closed once FileRegion's constructor has returned, and after that it
        // cannot be read.
        normalizedRegion.Close();
        regionIndex++;
      }
       
      return eventLogFile;
    }

    private bool IsReadOnly(EventLogFileRegionInfo regInfo)
    {
      // Bit 0 of Info marks the region read-only; Info 5 (binary 101) is read-only, Info 4 is not.
      return (regInfo.Info % 2) != 0;
    }

    private bool IsRegionFull(EventLogFileRegionInfo regInfo)
    {
      // Bit 2 of Info marks the region full; Info 5 (binary 101) is full, Info 3 (binary 011) is
      // not.
      return ((regInfo.Info & 0x04) >> 2) != 0;
    }

    private static Stream NormalizeStream(Stream inputStream, EventLogFileRegionInfo regInfo)
    {
      var streamLength = inputStream.Length;
      // Requires StartAddr ≤ WriteIndex ≤ file length and StartAddr ≤ EndAddr ≤ file length before
      // any seek uses these addresses.
      if (regInfo.StartAddr > regInfo.WriteIndex || regInfo.WriteIndex > streamLength ||
          regInfo.StartAddr > regInfo.EndAddr || regInfo.EndAddr > streamLength)
        throw new InvalidDataException("Event log region addresses lie outside the file.");

      inputStream.Seek(regInfo.WriteIndex, SeekOrigin.Begin);

      var outputStream = new MemoryStream();

      var msgBuffer = new byte[SizeOfMsg];

      //1. read from writeIndex backwards to startAddress
      ReadReverse(inputStream, outputStream, msgBuffer, (int)inputStream.Position, regInfo.StartAddr);

      //2. read from startAddress backwards to writeindex - readFromStartAddress
      var readMessages = outputStream.Length / SizeOfMsg;

      // Records copied so far span WriteIndex back to StartAddr; the remaining older ones wrapped
      // round to the end of the region. With StartAddr 1000, WriteIndex 1084 and EvtCount 5, three
      // are copied and 2 are still left; a negative result skips the second pass.
      var restToRead = regInfo.EvtCount - readMessages;
      if (restToRead > 0)
      {
        inputStream.Seek(regInfo.EndAddr, SeekOrigin.Begin);

        // With 2 records left and EndAddr 2000 this gives 1944, so 1972..2000 and then 1944..1972
        // are appended after the newer records.
        var addr = regInfo.EndAddr - restToRead * SizeOfMsg;
        ReadReverse(inputStream, outputStream, msgBuffer, (int)inputStream.Position, (uint)addr);
      }

      // Rewound so whoever reads the stream starts at the newest record.
      outputStream.Seek(0, SeekOrigin.Begin);

      return outputStream;
    }
  }
}
