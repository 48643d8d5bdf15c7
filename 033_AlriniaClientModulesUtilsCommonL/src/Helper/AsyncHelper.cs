using System;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    // https://blogs.msdn.microsoft.com/pfxteam/2012/04/13/subtleties-of-coding-with-the-task-asynchronous-programming-model/

    public static class AsyncHelper
    {
        /// <summary>
        /// Runs work on the thread-pool scheduler, so awaits inside func do not capture the
        /// caller's synchronization context. Blocking on that context could otherwise deadlock.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        /// <summary>
        /// Executes a task synchronously.
        /// </summary>
        /// <typeparam name="TResult">Return type.</typeparam>
        /// <param name="func">Task to execute.</param>
        /// <returns>Return value.</returns>
        public static TResult RunSyncWithResult<TResult>(Func<Task<TResult>> func)
        {
            // StartNew returns Task<Task<TResult>>, and Unwrap waits for the inner task. GetResult
            // rethrows the original exception instead of an AggregateException.
            return _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Executes a task synchronously.
        /// </summary>
        /// <param name="func">Task to execute.</param>
        public static void RunSync(Func<Task> func)
        {
            _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }
    }
}
