/*
 * Chart file whose readings are signed 32-bit integers, four bytes each as BytesPerValue states.
 * ReadValuesImpl refills Values, and GetValuesAsDoubles widens them to double.
 */
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileValuesInt : ChartFile
    {
        public List<int> Values { get; }

        #region overrides

        protected override int BytesPerValue => 4;

        #endregion

        public ChartFileValuesInt(ChartFileHeader header)
            : base(header)
        {
            Values = new List<int>();
        }

        protected override void ReadValuesImpl(Stream fileStream)
        {
            // Clear previously read values
            Values.Clear();

            using (var binReader = new BinaryReader(fileStream))
            {
                for (var idx = 0; idx < Header.NumberOfValues; idx++)
                {
                    // BinaryReader reads little-endian, so the bytes 01 00 00 00 give 1. The
                    // stream is closed when the reader is disposed, and a short stream throws
                    // EndOfStreamException.
                    Values.Add(binReader.ReadInt32());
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
