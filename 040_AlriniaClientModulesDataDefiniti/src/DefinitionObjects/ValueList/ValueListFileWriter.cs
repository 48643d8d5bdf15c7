/*
 * Serializes an IValueListFile into a little-endian binary file. The layout is version and list
 * count, one 8-byte table entry per list, a zero word, every element at 8 bytes, and then a CRC16
 * over all bytes before it. The bytes are gathered in a MemoryStream so the checksum can cover the
 * complete content before it is copied into the file, which FileMode.Create creates or truncates.
 */
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    internal class ValueListFileWriter : IValueListFileWriter
    {
        public ValueListFileWriter(string fileName)
        {
            _fileName = fileName;
        }

        public void Write(IValueListFile vListFile)
        {
            FileStream fileStream = new FileStream(_fileName, FileMode.Create);
            MemoryStream outputMemoryStream = new MemoryStream();

            BinaryWriter binaryWriter = new BinaryWriter(outputMemoryStream);

            binaryWriter.Write(vListFile.Version);

            var numberOfVLists = (ushort)vListFile.VListElements.Count;
            binaryWriter.Write(numberOfVLists);

            // Each entry is Offset, Length and IdAsNumber (2 + 2 + 4 bytes), which matches
            // ValueListInternal.OffsetSize. The foreach casts, so a list that is not a
            // ValueListInternal throws InvalidCastException.
            foreach (ValueListInternal vListInternal in vListFile.VListElements)
            {
                binaryWriter.Write(vListInternal.Offset);
                binaryWriter.Write(vListInternal.Length);
                binaryWriter.Write(vListInternal.IdAsNumber);
            }

            // This zero word is the last of the 6 header bytes counted into the first list offset
            // by ValueListElementFactoryBase.
            ushort outVoid = 0x0000;
            binaryWriter.Write(outVoid);

            foreach (ValueListInternal vListInternal in vListFile.VListElements)
            {
                // Lists and elements are written in the order used when the offsets were computed,
                // so each list's Offset points at its first element here. Elements that are not
                // VListElementImpl throw InvalidCastException.
                foreach (VListElementImpl element in vListInternal.ValueElementList)
                {
                    binaryWriter.Write(element.Value);
                    binaryWriter.Write(element.TextId);
                    binaryWriter.Write(element.RulsetId);
                    binaryWriter.Write(element.ControlSystemType);
                }
            }

            // ToArray copies every byte written so far, so the checksum covers header, table, zero
            // word and elements but not itself.
            var checksum = CRC16.ComputeChecksum(outputMemoryStream.ToArray());

            binaryWriter.Write(checksum);

            // The checksum is appended to the memory stream first, and then the whole buffer goes
            // to the file in one write.
            fileStream.Write(outputMemoryStream.ToArray(), 0, (int)outputMemoryStream.Length);
            binaryWriter.Close();
            fileStream.Close();
            outputMemoryStream.Close();
        }

        private readonly string _fileName;
    }
}
