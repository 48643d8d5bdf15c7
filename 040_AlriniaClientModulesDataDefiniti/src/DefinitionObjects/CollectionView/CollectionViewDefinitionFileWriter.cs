/*
 * Serializes a CollectionViewDefinitionFile into a binary image in memory and logs each written
 * field through FileLogger. It then appends a CRC16 checksum and copies the whole image into the
 * target file. The image starts with a header holding the version and list count, followed by a
 * table of list offsets. Each view list then follows as an 8-byte header, a table of entry offsets
 * and 10-byte entry records. Offsets are computed while writing and stored back into each
 * ViewList.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using System;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    /// <summary>
    /// Class to write a CollectionViewDefinition to a file.
    /// </summary>
    public class CollectionViewDefinitionFileWriter
    {
        private readonly string _filename;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filename">name of the file</param>
        public CollectionViewDefinitionFileWriter(string filename)
        {
            _filename = filename;
        }

        /// <summary>
        /// Write the passed CollectionViewDefinition into a file
        /// </summary>
        /// <param name="defFile">CollectionViewDefinition to be written</param>
        /// <exception cref="Exception">If file or folder can not be created or overwritten</exception>
        public void Write(CollectionViewDefinitionFile defFile)
        {
            // A null definition leaves any existing file untouched, because the FileStream is
            // opened only after this check.
            if (defFile == null)
            {
                return;
            }

            // FileMode.Create truncates an existing file right away, before any content has been
            // built.
            var fs = new FileStream(_filename, FileMode.Create);

            // The whole image is built in memory first, so the checksum can be computed over all
            // of it.
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);

            FileLogger.CreateFile(_filename);
            bw.Write(defFile.Version);
            FileLogger.WriteToFile("Version: " + defFile.Version);
            bw.Write(defFile.Count);
            FileLogger.WriteToFile("Number of elements: " + defFile.Count);

            if (defFile.Count > 0)
            {
                const int sizeOfCollectionViewListOffset = 4;

                // The first list starts after the header plus one two-byte offset per list; for
                // example, 3 lists give 4 + 6 = 10.
                ushort offset = sizeOfCollectionViewListOffset;
                offset += (ushort)(defFile.Count * 2);

                defFile.ViewList[0].Offset = offset;

                bw.Write(offset);

                if (defFile.Count > 1)
                {
                    for (int i = 1; i < defFile.Count; i++)
                    {
                        // Each later list starts where the previous one ends, using that list's
                        // Size. For example, a first list at 10 with 2 entries (8 + 2×12 = 32
                        // bytes) puts the second list at 42.
                        offset += defFile.ViewList[i - 1].Size;
                        defFile.ViewList[i].Offset = offset;

                        bw.Write(offset);
                    }
                }

                foreach (var viewList in defFile.ViewList)
                {
                    FileLogger.WriteToFile("Slot: " + viewList.Slot + " Index: " + viewList.Index + " LenInBuffer: " + viewList.LenInBuffer + " Count: " + viewList.Count);

                    bw.Write(viewList.Slot);
                    bw.Write(viewList.Index);
                    bw.Write(viewList.LenInBuffer);
                    bw.Write(viewList.Count);

                    const ushort sizeOfViewListOffset = 8;

                    // Entry records follow this list's 8-byte header and its table of entry
                    // offsets. With Offset 10 and 2 entries, the first entry sits at 10 + 8 + 4 =
                    // 22 and the next at 32.
                    ushort entryOffset = sizeOfViewListOffset;
                    entryOffset += viewList.Offset;
                    entryOffset +=(ushort)(viewList.SortedEntryList.Count * 2);

                    for (var i = 0; i < viewList.SortedEntryList.Count; i++)
                    {
                        FileLogger.WriteToFile("EntryOffset: " + entryOffset);

                        bw.Write(entryOffset);
                        entryOffset += viewList.SortedEntryList[i].Size;
                    }

                    // Running sum of LenInBuffer over the preceding entries of this list, written
                    // as each entry's data position. It restarts at 0 for every list.
                    var objectData = new ushort();

                    for (var i = 0; i < viewList.SortedEntryList.Count; i++)
                    {
                        bw.Write(objectData);
                        var objectIdBytes = BitConverter.GetBytes(viewList.SortedEntryList[i].ObjectId);

                        FileLogger.WriteToFile("DoorsId: " + viewList.SortedEntryList[i].ObjectId + " Type: " + viewList.SortedEntryList[i].Type + " LenInBuffer: " + viewList.SortedEntryList[i].LenInBuffer);

                        // The four ObjectId bytes go out one by one in BitConverter byte order.
                        // Together with the three ushort fields, this makes up the 10-byte record
                        // that Entry.Size assumes.
                        bw.Write(objectIdBytes[0]);
                        bw.Write(objectIdBytes[1]);
                        bw.Write(objectIdBytes[2]);
                        bw.Write(objectIdBytes[3]);
                        bw.Write(viewList.SortedEntryList[i].Type);
                        bw.Write(viewList.SortedEntryList[i].LenInBuffer);

                        objectData += viewList.SortedEntryList[i].LenInBuffer;
                    }
                }
            }

            FileLogger.CloseFile();

            // The checksum covers everything written so far and is appended after it, so the image
            // ends with the checksum.
            var checksum = CRC16.ComputeChecksum(ms.ToArray());
            bw.Write(checksum);

            // The array is taken again after the checksum write, so the bytes copied to the file
            // include the checksum.
            fs.Write(ms.ToArray(), 0, (int)ms.Length);

            bw.Close();
            fs.Close();
            ms.Close();
        }
    }
}
