// Stand-in for AsyncEnumerator (Dasync.Collections): only ParallelForEachAsync, as the project calls it.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dasync.Collections
{
    public static class ParallelForEachExtensions
    {
        /// <summary>
        /// Runs asyncItemAction for every item with at most maxDegreeOfParallelism bodies at once
        /// (0 or less: no limit) and completes when all have finished. Cancellation stops taking
        /// new items and ends in an OperationCanceledException.
        /// </summary>
        public static Task ParallelForEachAsync<T>(this IEnumerable<T> collection, Func<T, Task> asyncItemAction,
            int maxDegreeOfParallelism, CancellationToken cancellationToken = default)
        {
            if (collection == null) throw new ArgumentNullException(nameof(collection));
            if (asyncItemAction == null) throw new ArgumentNullException(nameof(asyncItemAction));

            var options = new ParallelOptions
            {
                MaxDegreeOfParallelism = maxDegreeOfParallelism > 0 ? maxDegreeOfParallelism : -1,
                CancellationToken = cancellationToken
            };
            return Parallel.ForEachAsync(collection, options, async (item, _) => await asyncItemAction(item).ConfigureAwait(false));
        }
    }
}
