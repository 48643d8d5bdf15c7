/*
 * Serializes a physical-unit root object into a binary file: the version header, the unit group
 * count, an offset table with one entry per group, the groups with their DO lists, and a trailing
 * CRC16. All bytes are first collected in a memory stream so the checksum can be computed over the
 * finished content before it is copied to the file.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using System;
using System.IO;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit
{
    /// <summary>
    ///     Schreibt ein PUD-Objekt in das Binär-Format.
    /// </summary>
    internal class FileWriter
    {
        private const string BinFileExtension = "bin";

        /// <summary>
        /// Returns the path it was given after the file has been written and closed.
        /// </summary>
        public static string Write(PhysUnitRoot xmlObj, string path)
        {
            var file = File.Create(path);
            var memoryStream = new MemoryStream();
            var writer = new BinaryWriter(memoryStream);

            // Schreiben der Daten

            // Header
            writer.Write(xmlObj.Header.Version_L);
            writer.Write(xmlObj.Header.Version_H);

            // UnitGroup-Count
            var unitGroupCount = (ushort) xmlObj.Content.Count();
            writer.Write(unitGroupCount);

            // Unit-Group-Tabelle
            var unitGroupOffset = 4 + 4 * unitGroupCount; // 4 Byte Size des Headers + Summe der Blocklängen
            // This int is the offset of the first group, just past the header and the table of
            // four-byte offsets.
            writer.Write(unitGroupOffset);

            // Ermitteln der Unit-Groups/Länge der benötigten Blöcke
            var iterator = 0;
            // The first offset is written above, so the loop stops before the last group; with
            // three groups it writes two more offsets, three in all, each the previous one plus
            // that group's block length.
            foreach (var unitGroup in xmlObj.Content)
            {
                iterator++;
                if (iterator == unitGroupCount)
                    break;

                // 12 Bytes für die Attribute, plus Länge der DO-Liste
                var newBlockOffset = unitGroupOffset + 12 + unitGroup.DoObjCnt * 4;
                writer.Write(newBlockOffset);
                unitGroupOffset = newBlockOffset;
            }

            // UnitGroupen
            foreach (var unitGroup in xmlObj.Content)
            {
                writer.Write(unitGroup.Ident);
                writer.Write(unitGroup.Activation);
                writer.Write(unitGroup.MaxValue);
                writer.Write(unitGroup.Scale);
                writer.Write(unitGroup.Unit);

                // DO-Liste
                writer.Write(unitGroup.DoObjCnt);
                // The counter is reused here as the index into the DO list.
                iterator = 0;
                for (; iterator < unitGroup.DoObjCnt; iterator++)
                {
                    // Each DO entry is written as its type, cast to ushort, followed by its id.
                    writer.Write((ushort) unitGroup.DoObj[iterator].DoType);
                    writer.Write(unitGroup.DoObj[iterator].DoID);
                }
            }

            // Berechnung des Checksummen-CRC.
            var checksumValue = CRC16.ComputeChecksum(memoryStream.ToArray());

            // Schreiben des Checksummen-CRC.
            writer.Write(checksumValue);

            // The stream already contains the CRC, so the file gets the data followed by its
            // checksum.
            file.Write(memoryStream.ToArray(), 0, (int) memoryStream.Length);

            file.Close();
            memoryStream.Close();
            writer.Close();

            return path;
        }
    }
}
