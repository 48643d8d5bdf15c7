using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.Common.Service.Renlanix.FileParser
{
    /// <summary>
    /// Central class for parsing an *.acd file
    /// </summary>
    public class DataFileReader
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("DataFileReader");

        /// <summary>
        /// Extracts all data items stored on an object (*.acd file).
        /// </summary>
        /// <param name="args">ACD-file content in byte array</param>
        /// <returns>List of data items</returns>
        public static async Task<List<DataEntry>> ExtractDataFromFileAsync(byte [] args)
        {
            // Parsing runs on the thread pool, and a null buffer is rejected before any reading
            // starts.
            return await Task.Run(() =>
            {
                var buffer = args;

                if (buffer == null)
                {
                    throw new InvalidCastException("args.Argument");
                }

                Logger.LogDebug("start parsing file");
                var memoryStream = new MemoryStream(buffer);
                var binaryReader = new BinaryReader(memoryStream);
                List<DataEntry> paramValues;
                try
                {
                    // The header is four UInt16 values, of which only the third, the entry count,
                    // is used. A buffer too short for any fixed-size read throws
                    // EndOfStreamException.
                    binaryReader.ReadUInt16();
                    binaryReader.ReadUInt16();
                    var paramCount = binaryReader.ReadUInt16();
                    binaryReader.ReadUInt16();


                    // The table holds count pairs of UInt32 id and offset, 8 bytes per entry. A
                    // count of 0 gives an empty list.
                    paramValues = CreateParameterList(binaryReader, paramCount);
                    AddParameterSize(paramValues, binaryReader);

                    // Eight bytes between the table and the values are skipped.
                    binaryReader.ReadUInt64();

                    AddValues(paramValues, binaryReader);

                    // Checksum is ignored.
                }
                catch (System.Exception ex)
                {
                    Logger.LogDebug("exception in parsing file");
                    throw ex;
                }
                finally
                {
                    binaryReader.Dispose();
                    memoryStream.Dispose();
                }

                Logger.LogDebug("parsing file completed");
                return paramValues;
            });

            
            
        }


        // reads the object values from binaryReader in paramValues
        // Reihenfolge muss stimmen
        static private void AddValues(IEnumerable<DataEntry> paramValues, BinaryReader br)
        {
            foreach (var val in paramValues)
            {
                // Values are read back to back in table order; Offset serves only to derive sizes.
                // ReadBytes returns fewer bytes, without throwing, if the buffer ends early.
                val.Value = br.ReadBytes((int)val.Size);
            }
        }

        /// <summary>
        ///     Erstellt die Parameterliste.
        /// </summary>
        /// <param name="br">Der BinaryReader.</param>
        /// <param name="count">Anzahl der Parameter.</param>
        /// <returns>Liste an gelesenen Parametern.</returns>
        private static List<DataEntry> CreateParameterList(BinaryReader br, UInt16 count)
        {
            var resultList = new List<DataEntry>();
            for (var i = 0; i < count; i++)
            {
                var id = br.ReadUInt32();
                var offset = br.ReadUInt32();

                var param = new DataEntry { Id = id, Offset = offset};
                resultList.Add(param);
            }
            return resultList;
        }

        /// <summary>
        ///     Fügt die Parametergröße bei der Parameterliste hinzu.
        /// </summary>
        /// <param name="paramValues">Liste an Parametern.</param>
        /// <param name="binaryReader">Der BinaryReader</param>
        private static void AddParameterSize(List<DataEntry> paramValues, BinaryReader binaryReader)
        {
            var count = paramValues.Count;
            for (var i = 0; i < count; i++)
            {
                // Each size is the next offset minus this one, and the last entry runs to two
                // bytes before the end, which are left unread. For example, offsets 100 and 104 in
                // a 120-byte buffer give sizes 4 and 14. Offsets must ascend, or the unsigned
                // difference wraps.
                var nextOffset = ((i + 1) < count) ? paramValues[i + 1].Offset : (UInt32)(binaryReader.BaseStream.Length - 2);

                var param = paramValues[i];
                param.Size = nextOffset - param.Offset;
            }
        }


    }
}
