/*
 * Abstract base for chart files whose readings are unsigned bytes. ReadValuesImpl fills Values
 * from a stream, one byte per reading, and GetValuesAsDoubles widens the bytes to double for the
 * inherited code.
 */
using System.Collections.Generic;
using System.IO;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public abstract class ChartFileValuesByte : ChartFile
    {
        #region accessors

        public List<byte> Values { get; }

        #region overrides

        protected override int BytesPerValue => 1;

        #endregion

        #endregion

        #region initialization

        protected ChartFileValuesByte(ChartFileHeader header)
            : base(header)
        {
            Values = new List<byte>();
        }

        #endregion

        #region methods

        protected override void ReadValuesImpl(Stream fileStream)
        {
            // Clear previously read values
            Values.Clear();

            // Disposing the BinaryReader also closes fileStream, so the stream cannot be reused
            // after this call.
            using (BinaryReader binReader = new BinaryReader(fileStream))
            {
                // Reads exactly Header.NumberOfValues bytes; a stream that ends sooner throws
                // EndOfStreamException and leaves Values partly filled.
                for (var idx = 0; idx < Header.NumberOfValues; idx++)
                {
                    Values.Add(binReader.ReadByte());
                }
            }
        }

        protected override List<double> GetValuesAsDoubles()
        {
            var result = new List<double>();
            this.Values.ForEach(x => result.Add(x));
            return result;
        }

        #endregion
    }
}
