/*
 * Holds a value together with the one before it, as built by CombineWithPrevious; the non-generic
 * class only offers Create factories that infer T, and any value left out becomes default(T).
 */
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    public class SortedPair
    {
        [PublicAPI]
        public static SortedPair<T> Create<T>(T current, T previous) => new SortedPair<T>(current, previous);
        [PublicAPI]
        public static SortedPair<T> Create<T>(T current) => new SortedPair<T>(current);
        [PublicAPI]
        public static SortedPair<T> Create<T>() => new SortedPair<T>();
    }

    public class SortedPair<T>
    {
        public T Current;
        public T Previous;

        public SortedPair(T current, T previous)
        {
            Current = current;
            Previous = previous;
        }

        /// <summary>
        /// Previous becomes default(T), for example null for reference types or 0 for int.
        /// </summary>
        public SortedPair(T current) : this(current, default(T)) { }

        public SortedPair() : this(default(T), default(T)) { }
    }
}
