/*
 * Serializes a DefinitionFile to binary: three header fields, then a fixed sequence of fields for
 * each element, then a CRC16 over all preceding bytes. The image is built in a memory stream and
 * copied to the target file in one write. FileMode.Create creates the file or truncates an
 * existing one.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData.Defs
{
    public class DefinitionFileWriter : IDefinitionFileWriter
    {
        private readonly string _fileName;

        public DefinitionFileWriter(string fileName)
        {
            this._fileName = fileName;
        }

        public void Write(DefinitionFile defFile)
        {
            FileStream defFileStream = new FileStream(this._fileName, FileMode.Create);
            MemoryStream dataStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(dataStream);

            writer.Write(defFile.Version);
            writer.Write(defFile.Count);
            writer.Write(defFile.SizeOfValueFile);

            foreach (ElementDef element in defFile.ElementList)
            {
                writer.Write(element.Id);
                writer.Write(element.DataType);
                writer.Write(element.TextNumber);
                writer.Write(element.ReadLevel);
                writer.Write(element.WriteLevel);
                writer.Write(element.Unit);
                writer.Write(element.ScalFactor);
                writer.Write(element.ValueListNumber);
                writer.Write(element.Reserved);
                writer.Write(element.Min);
                writer.Write(element.Max);
                // The literal 0 selects BinaryWriter's int overload, so four zero bytes sit
                // between Max and DefFlags in every element record.
                writer.Write(0);
                writer.Write(element.DefFlags);
            }

            // The checksum is computed over the bytes written so far and appended afterwards, so
            // it is not part of its own input.
            ushort checksum = CRC16.ComputeChecksum(dataStream.ToArray());
            writer.Write(checksum);

            defFileStream.Write(dataStream.ToArray(), 0, (int) dataStream.Length);
            writer.Close();
            defFileStream.Close();
            dataStream.Close();
        }
    }
}
