/*
 * Writes a text-id table as binary: the version, the pair count, then each key and value as
 * ushorts, followed by a CRC16 of those bytes. It returns the file name it wrote to.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    internal class TextIdTableWriter : ITextIdTableWriter
    {
        private readonly string fileName;

        public TextIdTableWriter(string fileName)
        {
            this.fileName = fileName;
        }

        public string Write(ITextIdFile textIdFile)
        {
            FileStream rsFile = new FileStream(this.fileName, FileMode.Create);
            MemoryStream dataStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(dataStream);

            writer.Write(textIdFile.Version);
            // The count is cast to ushort. For example, 3 pairs give 2 + 2 + 12 bytes before the
            // 2-byte checksum, for 18 bytes in total.
            ushort numberOfPDs = (ushort) textIdFile.TextIdPairList.Count;
            writer.Write(numberOfPDs);

            foreach (KeyValuePair<ushort, ushort> pair in textIdFile.TextIdPairList)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }

            ushort checksum = CRC16.ComputeChecksum(dataStream.ToArray());
            writer.Write(checksum);

            rsFile.Write(dataStream.ToArray(), 0, (int) dataStream.Length);
            writer.Close();
            rsFile.Close();
            dataStream.Close();
            return this.fileName;
        }
    }
}
