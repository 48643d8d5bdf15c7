/*
 * Chart file whose readings are unsigned 16-bit integers, two bytes each. ReadValuesImpl clears
 * and refills Values from the stream, and GetValuesAsDoubles widens them to double.
 */
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileValuesUshort : ChartFile
    {
        public List<ushort> Values { get; }

        #region overrides

        protected override int BytesPerValue => 2;

        #endregion

        public ChartFileValuesUshort(ChartFileHeader header)
            : base(header)
        {
            Values = new List<ushort>();
        }

        protected override void ReadValuesImpl(Stream fileStream)
        {
            // Clear previously read values
            Values.Clear();

            using (var binReader = new BinaryReader(fileStream))
            {
                for (var idx = 0; idx < Header.NumberOfValues; idx++)
                {
                    // Little-endian: bytes 2C 01 give 300. The using block closes fileStream on
                    // exit, and running out of data throws EndOfStreamException.
                    Values.Add(binReader.ReadUInt16());
                }
            }
        }

        protected override List<double> GetValuesAsDoubles()
        {
            var result = new List<double>();
            this.Values.ForEach(x => result.Add(x));
            return result;
        }
    }
}
