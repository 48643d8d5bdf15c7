/*
 * Chart file whose readings are signed bytes in the range -128 to 127. ReadValuesImpl refills
 * Values one byte per reading, and GetValuesAsDoubles converts them to double, keeping the sign.
 */
using System.Collections.Generic;
using System.IO;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics
{
    public class ChartFileValuesSByte : ChartFile
    {
        #region accessors

        public List<sbyte> Values { get; }

        #region overrides

        protected override int BytesPerValue => 1;

        #endregion

        #endregion

        #region initialization

        public ChartFileValuesSByte(ChartFileHeader header)
            : base(header)
        {
            Values = new List<sbyte>();
        }

        #endregion

        #region methods

        protected override void ReadValuesImpl(Stream fileStream)
        {
            // Clear previously read values
            Values.Clear();

            // Disposing the reader also closes fileStream; reading past its end throws
            // EndOfStreamException.
            using (var binReader = new BinaryReader(fileStream))
            {
                for (var idx = 0; idx < Header.NumberOfValues; idx++)
                {
                    // The byte 0xFF is read as -1, not 255.
                    Values.Add(binReader.ReadSByte());
                }
            }
        }

        /// <summary>
        /// Conversion to double is exact for every sbyte value.
        /// </summary>
        protected override List<double> GetValuesAsDoubles()
        {
            var result = new List<double>();
            this.Values.ForEach(x => result.Add(x));
            return result;
        }

        #endregion
    }
}
