// Stand-in for SciChart: numeric conversion shared by ranges, series and axes (dates and time spans as ticks).
using System;
using System.Globalization;

namespace SciChart.Core.Utility
{
    public static class ComparableUtil
    {
        /// <summary>A data value as double: DateTime and TimeSpan as ticks, numbers as they are, null as NaN.</summary>
        public static double ToDouble(object value)
        {
            switch (value)
            {
                case null: return double.NaN;
                case DateTime d: return d.Ticks;
                case TimeSpan t: return t.Ticks;
                default: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace SciChart.Data.Model.DoubleValues
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A growable list of doubles that knows its finite min and max.</summary>
    public class DoubleValues : List<double>
    {
        public DoubleValues() { }
        public DoubleValues(IEnumerable<double> values) : base(values) { }

        /// <summary>Min..max of the finite (non-NaN) values; undefined when there are none.</summary>
        public SciChart.Data.Model.DoubleRange GetMinMax()
        {
            var finite = this.Where(v => !double.IsNaN(v)).ToList();
            return finite.Count > 0
                ? new SciChart.Data.Model.DoubleRange(finite.Min(), finite.Max())
                : SciChart.Data.Model.DoubleRange.UndefinedRange;
        }
    }
}
