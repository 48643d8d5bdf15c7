/*
 * Serializes a DefinitionFile to a binary file in three parts: a header of version, type, element
 * count and value-file size; one fixed-layout record per element; and a CRC16 checksum. Everything
 * is built in a memory stream first, so the checksum can be computed over the finished bytes
 * before the file is written.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public class DefinitionFileWriter : IDefinitionFileWriter
    {
        private readonly string _fileName;

        public DefinitionFileWriter(string fileName)
        {
            _fileName = fileName;
        }

        public void Write(DefinitionFile defFile)
        {
            // A null argument is rejected before the target file is opened, so an existing file is
            // not truncated.
            if (defFile == null)
            {
                throw new ArgumentNullException("defFile");
            }

            // FileMode.Create replaces any existing file of that name.
            var stream = new FileStream(_fileName, FileMode.Create);
            var memStream = new MemoryStream();
            var writer = new BinaryWriter(memStream);

            writer.Write(defFile.Version); // Version
            writer.Write((UInt16)defFile.Type);  // Typ 
            writer.Write(defFile.Count);   // Anzahl  
            writer.Write(defFile.SizeOfValueFile);

            // BinaryWriter writes each value little-endian. These 14 fields, in this order, form
            // the 36-byte record counted by ElementDef.SizeOfElementDef. Tag, Tct and ViewTct are
            // not written.
            foreach (var element in defFile.ElementList)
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
                writer.Write(element.CheckListRuleId);
                writer.Write(element.CheckListProcDataId);
                writer.Write(element.DefFlags);
            }

            // The checksum is taken before it is appended, so it covers the header and records but
            // not itself, and it ends up as the last bytes of the file.
            var checkSum = CRC16.ComputeChecksum(memStream.ToArray());
            writer.Write(checkSum); // CheckSum

            stream.Write(memStream.ToArray(), 0, (int)memStream.Length);
            writer.Close();
            stream.Close();
            memStream.Close();
        }
    }
}
