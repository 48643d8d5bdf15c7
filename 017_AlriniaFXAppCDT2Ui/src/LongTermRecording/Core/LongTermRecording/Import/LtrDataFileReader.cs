/*
 * Decodes a long-term recording file into an LtrDataFile. A 64-byte header supplies the version,
 * serial number and order number, then each 16-byte block becomes an LtrRecordItem through one
 * LtrRecordItemFactory created per call. Paths ending in ".ltr" are converted by
 * FileConverter.ConvertFromAscii and read from memory, and other paths are read straight from
 * disk. Any decoding failure, cancellation included, is rethrown as an InvalidOperationException
 * naming the file and the offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public class LtrDataFileReader
    {
        public LtrDataFile Read(string path, DataDefinitionServiceRenlanix definitionService, CancellationToken cancellationToken)
        {
            if (!File.Exists(path))
            {
                throw new InvalidOperationException("File does not exist");
            }

            var recordItemFactory = new LtrRecordItemFactory(definitionService);
            var items = new List<LtrRecordItem>();
            var dataFile = new LtrDataFile();

            Stream stream;
            // The check is case-sensitive, so a path ending in ".LTR" takes the direct file
            // branch.
            if (path.EndsWith(".ltr"))
            {
                var bytes = FileConverter.ConvertFromAscii(path);
                stream = new MemoryStream();
                stream.Write(bytes, 0, bytes.Length);
                // Rewind after writing, otherwise the header reads would start at the end of the
                // converted data.
                stream.Position = 0;
            }
            else
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }

            using (stream)
            {
                var reader = new BinaryReader(stream);
                var length = (int) reader.BaseStream.Length;
                if (length < 64)
                {
                    // file too short for valid data
                    return null;
                }

                // The header is 1 byte major, 1 byte minor, 20 bytes serial, 20 bytes order and 22
                // skipped bytes, 64 in total, which is why records and the error offset below
                // start at byte 64.
                var major = reader.ReadByte();
                var minor = reader.ReadByte();
                var serialNumber = reader.ReadBytes(20);
                var orderNumber = reader.ReadBytes(20);
                dataFile.Version = new Version(major, minor);
                dataFile.SerialNumber = ByteHelper.ByteArrayToString(serialNumber).Replace("\0", "");
                dataFile.OrderNumber = ByteHelper.ByteArrayToString(orderNumber).Replace("\0", "");
                reader.ReadBytes(22); // unknown bytes

                var index = 0;
                try
                {
                    // Only whole records are read, and a tail shorter than 16 bytes is ignored.
                    while (reader.BaseStream.Position + 16 <= length)
                    {
                        var recordData = reader.ReadBytes(16);
                        var item = recordItemFactory.Create(recordData);
                        index += 1;
                        items.Add(item);
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                }
                catch (Exception e)
                {
                    // For a decoding failure, index counts the records already decoded, so this is
                    // the start of the failing block; e.g. a failure in the fourth record gives
                    // index 3 and byte 3 * 16 + 64 = 112.
                    var byteIndex = index * 16 + 64;
                    throw new InvalidOperationException($"File {Path.GetFileName(path)} corrupt or not interpretable. Error after data-index {index} / byte {byteIndex}: {e.Message}");
                }
            }

            dataFile.Items = items;
            return dataFile;
        }
    }
}
