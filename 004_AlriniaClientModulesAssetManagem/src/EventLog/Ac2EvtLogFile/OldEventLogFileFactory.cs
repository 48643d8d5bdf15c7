/*
 * Builds an event log object from the older binary log layout. The layout has a 52-byte header
 * (write index, version, serial and order number) followed by 28-byte event records.
 * GetSerialAndOrderNumber reads only the two ASCII identifiers. CreateFile reads the whole header
 * and has NormalizeStream copy the record area into a memory stream split at the write index. It
 * then decodes each record into an event with a timestamp, class, code and eight parameters, and
 * collects the events into a single file region.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
    public class OldEventLogFileFactory : EventLogFileFactory
    {
        public OldEventLogFileFactory(Stream fs)
        : base(fs)
        {
        }

        protected override void GetSerialAndOrderNumber(out string serialNumber, out string orderNumber)
        {
            serialNumber = null;
            orderNumber = null;
            if (FileStream == null)
            {
                return;
            }

            // The 4-byte write index, 4 unused bytes, 2 version bytes and 2 more unused bytes come
            // first, so the serial number starts at byte 12.
            const int startSerialNr = 12;
            FileStream.Seek(startSerialNr, SeekOrigin.Begin);

            var br = new BinaryReader(FileStream);
            var serialData = br.ReadBytes(20);
            // The fields are fixed-width and padded with NUL bytes; those are removed first, then
            // any surrounding whitespace.
            serialNumber = System.Text.Encoding.ASCII.GetString(serialData).TrimEnd('\0').Trim();
            var orderData = br.ReadBytes(20);
            orderNumber = System.Text.Encoding.ASCII.GetString(orderData).TrimEnd('\0').Trim();
        }

        protected override EventLogFile CreateFile()
        {
            if (FileStream == null)
            {
                return null;
            }

            // Rewinds first, because the stream may have been moved, for example by
            // GetSerialAndOrderNumber.
            FileStream.Seek(0, SeekOrigin.Begin);

            var eventLogFile = new EventLogFile();
            var br = new BinaryReader(FileStream);
            eventLogFile.EventLogFileHeader = new EventLogFileHeader();

            // Byte offset in the file at which the log region is split for normalization.
            var wrIndex     = br.ReadUInt32();
            // Next 4 Bytes are not relevant for this file type
            br.ReadUInt32();

            // Major.Minor
            // Byte 1  Byte 0
            var versionData = br.ReadBytes(2);
            // The minor version is stored first, so the bytes 3, 1 give version 1.3.
            eventLogFile.EventLogFileHeader.Version = new Version(versionData[1], versionData[0]);

            // Next 2 Bytes are not relevant for this file type
            br.ReadBytes(2);

            var serialData  = br.ReadBytes(20);
            eventLogFile.EventLogFileHeader.SerialNumber = System.Text.Encoding.ASCII.GetString(serialData).TrimEnd('\0').Trim();

            var orderData   = br.ReadBytes(20);
            eventLogFile.EventLogFileHeader.OrderNumber = System.Text.Encoding.ASCII.GetString(orderData).TrimEnd('\0').Trim();

            // The header is 4+4+2+2+20+20 = 52 bytes, and the log region starts at offset
            // 52.
            var logStream = NormalizeStream(FileStream, wrIndex, 52);
            // Events are decoded from the normalized copy, not from the file itself.
            var reader = new BinaryReader(logStream);
            var eventList = new List<EventLogEvent>();

            // Each record is 28 bytes: an 8-byte timestamp, a 2-byte class, a 2-byte code and
            // eight 2-byte parameters.
            while (logStream.Position < logStream.Length)
            {
                var eventLogEvent   = new EventLogEvent();

                var msecs = reader.ReadUInt16();
                var secs  = reader.ReadByte();
                var mins  = reader.ReadByte();
                var hour  = reader.ReadByte();
                var day   = reader.ReadByte();
                var month = reader.ReadByte();
                var year  = reader.ReadByte();

                try
                {
                    // The year is stored as an offset from 2000, so a stored 23 means 2023.
                    eventLogEvent.TimeStamp = new DateTime(year + 2000, month, day, hour, mins, secs, msecs);
                }
                catch(ArgumentOutOfRangeException)
                {
                    // A record with an impossible date, such as month 0, is still kept, with
                    // DateTime.MinValue as its timestamp.
                    eventLogEvent.TimeStamp = DateTime.MinValue;
                }

                eventLogEvent.EvtClassId = reader.ReadUInt16();
                eventLogEvent.EvtCodeId  = reader.ReadUInt16();

                // If fewer than 16 bytes remain for the parameters, the partly read record is
                // dropped and reading stops.
                if (logStream.Position + (8*2) > logStream.Length)
                {
                    break;
                }

                // 8 * 2 / 2 works out to 8 elements, one for each 16-bit parameter.
                var par = new ushort[8 * 2 / 2];
                for (int i = 0; i < 8; i++)
                {
                    par[i] = reader.ReadUInt16();
                }

                eventLogEvent.Parameter = par;
                eventList.Add(eventLogEvent);
            }

            // All decoded events go into one region.
            eventLogFile.FileRegions.Add(new FileRegion(eventList, false, true));

            return eventLogFile;
        }

        private static Stream NormalizeStream(Stream input, uint wrIndex, uint sizeOfHeader)
        {
            var output = new MemoryStream();
            // Sized to one 28-byte event record.
            var buffer = new byte[28];
            // Takes this branch only when the write index lies inside the file; the record area is
            // then handled as two spans split there.
            if (input.Length > wrIndex)
            {
                var endPos = (int)wrIndex;

                // read from wrIndex to End of File
                input.Seek(wrIndex, SeekOrigin.Begin);
                // First span: from the header end at byte 52 up to the write index.
                ReadReverse(input, output, buffer, endPos, sizeOfHeader);

                // read End of File to wrIndex
                input.Seek(0, SeekOrigin.End);
                // Second span: from the end of the file down to the write index.
                ReadReverse(input, output, buffer, (int)input.Length, wrIndex);
            }
            else
            {
                // When the write index is at or past the end of the file, the whole area from the
                // header to the end is handled in one pass.
                input.Seek(0, SeekOrigin.End);
                ReadReverse(input, output, buffer, (int)input.Length, sizeOfHeader);
            }

            // Rewinds so that CreateFile reads the copy from its first byte.
            output.Seek(0, SeekOrigin.Begin);

            return output;
        }
    }
}
