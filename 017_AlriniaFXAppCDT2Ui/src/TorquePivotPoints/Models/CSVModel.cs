using System.Collections.Generic;
using System.Text;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Models
{
    /// <summary>
    /// Model for Values in CSV-File
    /// </summary>
    public class CSVModel
    {
        /// <summary>
        /// Column of the CSV this model was built from; used to route later row values to it.
        /// </summary>
        internal int ColumnIndex { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSVModel"/> class.
        /// </summary>
        /// <param name="columnindex">The columnindex.</param>
        public CSVModel(int columnindex)
        {
            ColumnIndex = columnindex;
        }

        // Key is ID with UnscaledValue (Limit Hour ... 12345678)
        public List<CSVIdValuePair> CSVIdValuePairs { get; } = new List<CSVIdValuePair>();

        public string ActuatorType { get; set; }

        public string FrameSize { get; set; }

        public string Variant { get; set; }

        public override string ToString()
        {
            // Renders e.g. "TypeA | 10 | V1"; a null FrameSize or Variant appends nothing between
            // the separators.
            return new StringBuilder(ActuatorType)
                        .Append(" | ")
                        .Append(FrameSize)
                        .Append(" | ")
                        .Append(Variant)
                        .ToString();
        }
    }

    /// <summary>
    /// Model which contains unscaled values and ID. Key is ID with UnscaledValue (Limit Hour ... 12345678)
    /// </summary>
    public class CSVIdValuePair
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CSVIdValuePair"/> class.
        /// </summary>
        /// <param name="objectId">The object identifier.</param>
        /// <param name="unscaledValue">The unscaled value.</param>
        public CSVIdValuePair(string objectId, string unscaledValue)
        {
            // Both values stay unparsed strings exactly as trimmed from the CSV.
            ObjectId = objectId;
            UnscaledValue = unscaledValue;
        }

        public string ObjectId { get; }

        public string UnscaledValue { get; }

        public override string ToString()
        {
            return new StringBuilder(ObjectId).Append(" = ").Append(UnscaledValue).ToString();
        }
    }
}
