using System;
using System.IO;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;

namespace Alrinia.Tests.AssetManagement
{
    public class EventLogFileTests : IDisposable
    {
        private const int RecordSize = 28;
        private const int RegionStart = 256;
        private readonly string _file = Path.Combine(Path.GetTempPath(), "evt_" + Guid.NewGuid().ToString("N") + ".log");

        public void Dispose()
        {
            File.Delete(_file);
        }

        // New format (version 3.1): header, one region table entry, device ident at 248 and a ring
        // buffer of three records at 256 whose write index stands after the first slot.
        private void WriteFile(uint regionCount)
        {
            using var stream = new FileStream(_file, FileMode.Create);
            using var w = new BinaryWriter(stream);
            w.Write(0x12345678u);
            w.Write(0u);
            w.Write(new byte[] { 1, 3, 0, 0 });
            w.Write(regionCount);
            w.Write(Fixed("SN-4711", 20));
            w.Write(Fixed("ORDER-42", 20));
            w.Write((uint)RegionStart);                    // start
            w.Write((uint)(RegionStart + 3 * RecordSize)); // end
            w.Write(3u);                                   // max events
            w.Write(3u);                                   // event count
            w.Write((uint)(RegionStart + RecordSize));     // write index
            w.Write(0u);                                   // info: writable, not full
            stream.Position = 248;
            w.Write((ushort)DeviceIdentType.AC2);
            stream.Position = RegionStart;
            WriteRecord(w, 3, 36, 7);  // slot 0: newest
            WriteRecord(w, 1, 33, 119); // slot 1: oldest
            WriteRecord(w, 2, 34, 2041);
        }

        private static void WriteRecord(BinaryWriter w, byte second, ushort classId, ushort codeId)
        {
            w.Write((ushort)500);
            w.Write(new byte[] { second, 30, 12, 15, 6, 24 });
            w.Write(classId);
            w.Write(codeId);
            for (ushort p = 0; p < 8; p++)
            {
                w.Write((ushort)(classId + p));
            }
        }

        private static byte[] Fixed(string text, int size)
        {
            var bytes = new byte[size];
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        [Fact]
        public void Create_ReadsHeaderAndUnwrapsRingBufferNewestFirst()
        {
            WriteFile(1);

            var file = EventLogFileFactory.Create(_file);

            Assert.Equal("SN-4711", file.EventLogFileHeader.SerialNumber);
            Assert.Equal("ORDER-42", file.EventLogFileHeader.OrderNumber);
            Assert.Equal(DeviceIdentType.AC2, file.EventLogFileHeader.DeviceIdentType);
            var events = file.RingbufferRegion.Events;
            Assert.Equal(new ushort[] { 36, 34, 33 }, events.Select(e => e.EvtClassId));
            Assert.Equal(new DateTime(2024, 6, 15, 12, 30, 3, 500), events[0].TimeStamp);
            Assert.Equal(2041, events[1].EvtCodeId);
            Assert.Equal(new ushort[] { 33, 34, 35, 36, 37, 38, 39, 40 }, events[2].Parameter);
            Assert.Equal(new DateTime(2024, 6, 15, 12, 30, 1, 500), file.RingBufferStartEndCouple.StartDate);
        }

        [Fact]
        public void Create_RegionCountBeyondFileSize_Throws()
        {
            WriteFile(1000);

            Assert.Throws<InvalidDataException>(() => EventLogFileFactory.Create(_file));
        }

        [Fact]
        public void GetSerialAndOrderNumber_ReadsHeaderOnly()
        {
            WriteFile(1);

            EventLogFileFactory.GetSerialAndOrderNumber(_file, out var serial, out var order);

            Assert.Equal("SN-4711", serial);
            Assert.Equal("ORDER-42", order);
        }

        [Fact]
        public void Create_OldFormat_ReadsSerialAndOrderNumberAfterVersionWord()
        {
            // Old format: write index, 4 unused bytes, version word 513, serial, order number, then
            // the records from offset 52; a write index past the end means not wrapped.
            using (var stream = new FileStream(_file, FileMode.Create))
            using (var w = new BinaryWriter(stream))
            {
                w.Write(1000u);
                w.Write(0u);
                w.Write(513u);
                w.Write(Fixed("SN-4711", 20));
                w.Write(Fixed("ORDER-42", 20));
                WriteRecord(w, 1, 33, 119);
            }

            var file = EventLogFileFactory.Create(_file);

            Assert.Equal("SN-4711", file.EventLogFileHeader.SerialNumber);
            Assert.Equal("ORDER-42", file.EventLogFileHeader.OrderNumber);
            Assert.Equal(119, file.FileRegions.Single().Events.Single().EvtCodeId);
        }
    }
}
