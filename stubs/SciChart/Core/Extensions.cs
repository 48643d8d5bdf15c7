// Stand-in for SciChart: small general extension methods the charts' callers use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SciChart.Core.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Wraps one item as a sequence of one.</summary>
        public static IEnumerable<T> ToEnumerable<T>(this T item)
        {
            yield return item;
        }

        /// <summary>Removes every item matching <paramref name="predicate"/>.</summary>
        public static void RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            foreach (var item in collection.Where(predicate).ToList())
            {
                collection.Remove(item);
            }
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();

        public static void ForEachDo<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }
    }

    public static class BrushExtensions
    {
        /// <summary>The colour of a brush: a solid brush's colour, a gradient's first stop, else transparent.</summary>
        public static System.Windows.Media.Color ExtractColor(this System.Windows.Media.Brush brush)
        {
            switch (brush)
            {
                case System.Windows.Media.SolidColorBrush solid: return solid.Color;
                case System.Windows.Media.GradientBrush gradient when gradient.GradientStops.Count > 0: return gradient.GradientStops[0].Color;
                default: return System.Windows.Media.Colors.Transparent;
            }
        }
    }

    public static class DisposableExtensions
    {
        /// <summary>Disposes the object when it is not null.</summary>
        public static void SafeDispose(this IDisposable disposable)
        {
            disposable?.Dispose();
        }
    }
}
