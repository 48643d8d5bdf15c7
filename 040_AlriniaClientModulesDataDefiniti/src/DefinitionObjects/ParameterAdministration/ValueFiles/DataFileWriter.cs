/*
 * Writes a DataFile as a binary file: the header, a table with Id and Offset for each value, two
 * zero UInt32 placeholder words, the values back to back, and finally a CRC16 over all the
 * preceding bytes. The table offsets come from DataFileFactory, which leaves room for the
 * placeholders before the first value.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{    
    public class DataFileWriter : IDataFileWriter
    {
        private readonly string fileName;

        public DataFileWriter(string fileName)
        {
            this.fileName = fileName;
        }

        public void Write(DataFile dataFile)
        {
            // FileMode.Create truncates an existing file; nothing is written to it until the whole
            // image is built in memory.
            var stream = new FileStream(fileName, FileMode.Create); 
            var memStream = new MemoryStream();
            var writer = new BinaryWriter(memStream);

            writer.Write(dataFile.Version);         // Version
            writer.Write((UInt16)dataFile.Type);    // Typ 
            writer.Write(dataFile.Count);           // Anzahl   
            writer.Write(dataFile.SizeOfValueFile); // Groesse der Wertedateien

            foreach (var dataElement in dataFile.ParameterValues)
            {
                writer.Write(dataElement.Id);       
                writer.Write(dataElement.Offset);   
            }

            UInt32 dummy = 0;
            writer.Write(dummy);   // Dummy-Wert fuer Read-Callback-Pointer           
            writer.Write(dummy);   // Dummy-Wert fuer Write-Callback-Pointer

            foreach (var dataElement in dataFile.ParameterValues)
            {
                writer.Write(dataElement.Value);    // Wert             
            }

            // Computed before it is appended, so the checksum covers everything except itself.
            var checkSum = CRC16.ComputeChecksum(memStream.ToArray());
            writer.Write(checkSum);                 // CheckSum

            stream.Write(memStream.ToArray(), 0, (int)memStream.Length);
            writer.Close();
            stream.Close();
            memStream.Close();
        }
    }
}
