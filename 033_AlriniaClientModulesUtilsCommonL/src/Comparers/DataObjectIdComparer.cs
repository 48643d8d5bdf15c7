using System;
using System.Collections.Generic;
using System.Globalization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Comparers
{
    /// <summary>
    /// Orders data object IDs such as "PRM_12": first by the text before the trailing number
    /// (ordinal, case-insensitive), then by that number's value, so "PRM_9" comes before "PRM_10".
    /// IDs without a trailing number compare as plain text.
    /// </summary>
    public class DataObjectIdComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            SplitId(x, out var prefixX, out var numberX);
            SplitId(y, out var prefixY, out var numberY);

            var result = string.Compare(prefixX, prefixY, StringComparison.OrdinalIgnoreCase);
            if (result != 0) return result;

            if (numberX.HasValue && numberY.HasValue)
            {
                result = numberX.Value.CompareTo(numberY.Value);
                if (result != 0) return result;
            }
            else if (numberX.HasValue != numberY.HasValue)
            {
                return numberX.HasValue ? 1 : -1;
            }

            return string.Compare(x, y, StringComparison.Ordinal);
        }

        private static void SplitId(string id, out string prefix, out decimal? number)
        {
            var start = id.Length;
            while (start > 0 && char.IsDigit(id[start - 1])) start--;

            prefix = id.Substring(0, start);
            number = start < id.Length && decimal.TryParse(id.Substring(start), NumberStyles.None, CultureInfo.InvariantCulture, out var value)
                ? value
                : null;
        }
    }
}
