using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    /// <summary>
    /// Index lookups that do not throw for an index outside the list.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Gives the element at the index and true; for an index outside the list, default and
        /// false.
        /// </summary>
        public static bool TryGetValue<T>(this IList<T> list, int index, out T value)
        {
            if (list != null && index >= 0 && index < list.Count)
            {
                value = list[index];
                return true;
            }

            value = default;
            return false;
        }
    }
}
