// Stand-in for SciChart: further small extension methods (lists, numbers, comparable values) and the scatter series view model its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SciChart.Data.Model;

namespace SciChart.Core.Extensions
{
    public static class ListExtensions
    {
        public static bool IsNullOrEmptyList(this IList list) => list == null || list.Count == 0;

        public static bool IsEmpty<T>(this IEnumerable<T> items) => !items.Any();

        /// <summary>Adds every pair; a key already present throws, as Add does.</summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var item in items)
                dictionary.Add(item.Key, item.Value);
        }
    }

    public static class DoubleExtensions
    {
        public static bool IsNaN(this double value) => double.IsNaN(value);
    }

    public static class ComparableExtensions
    {
        /// <summary>
        /// The value as a double: DateTime and TimeSpan as their ticks, numbers converted; null is NaN.
        /// </summary>
        public static double ToDouble(this IComparable value)
        {
            switch (value)
            {
                case null:
                    return double.NaN;
                case DateTime dateTime:
                    return dateTime.Ticks;
                case TimeSpan timeSpan:
                    return timeSpan.Ticks;
                default:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace SciChart.Charting.Common.Extensions
{
    using SciChart.Core.Extensions;

    public static class ListSearchExtensions
    {
        /// <summary>
        /// Index of <paramref name="value"/> in the list: Exact the equal value, Nearest the closest,
        /// RoundDown the last value not above it, RoundUp the first value not below it; -1 when there
        /// is none. A sorted list is searched by halving, an unsorted one from the start.
        /// </summary>
        public static int FindIndex<T>(this IList<T> list, bool isSorted, IComparable value, SearchMode searchMode) where T : IComparable
        {
            if (list == null || list.Count == 0 || value == null)
                return -1;
            var target = value.ToDouble();
            if (!isSorted)
                return FindUnsorted(list, target, searchMode);

            int low = 0, high = list.Count - 1;
            while (low <= high)
            {
                var mid = low + (high - low) / 2;
                var midValue = list[mid].ToDouble();
                if (midValue == target)
                    return mid;
                if (midValue < target)
                    low = mid + 1;
                else
                    high = mid - 1;
            }
            // Here high < low: list[high] < target < list[low].
            switch (searchMode)
            {
                case SearchMode.RoundDown:
                    return high;
                case SearchMode.RoundUp:
                    return low < list.Count ? low : -1;
                case SearchMode.Nearest:
                    if (high < 0)
                        return low;
                    if (low >= list.Count)
                        return high;
                    return target - list[high].ToDouble() <= list[low].ToDouble() - target ? high : low;
                default:
                    return -1;
            }
        }

        private static int FindUnsorted<T>(IList<T> list, double target, SearchMode searchMode) where T : IComparable
        {
            int found = -1;
            var best = double.NaN;
            for (var i = 0; i < list.Count; i++)
            {
                var current = list[i].ToDouble();
                switch (searchMode)
                {
                    case SearchMode.Exact:
                        if (current == target)
                            return i;
                        break;
                    case SearchMode.Nearest:
                        if (found < 0 || Math.Abs(current - target) < best)
                        {
                            found = i;
                            best = Math.Abs(current - target);
                        }
                        break;
                    case SearchMode.RoundDown:
                        if (current <= target && (found < 0 || current > best))
                        {
                            found = i;
                            best = current;
                        }
                        break;
                    case SearchMode.RoundUp:
                        if (current >= target && (found < 0 || current < best))
                        {
                            found = i;
                            best = current;
                        }
                        break;
                }
            }
            return found;
        }
    }
}

namespace SciChart.Charting.Model.ChartSeries
{
    /// <summary>A series drawn as its points' markers only, without connecting lines.</summary>
    public class XyScatterRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
    }
}
