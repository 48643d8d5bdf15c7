namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;

    using Alrinia.Common.DeviceWebData.Provider.V1.Exceptions;

    /// <summary>
    /// The task extensions.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// A task with timeout.
        /// </summary>
        /// <typeparam name="T">Task parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>A task with a result.</returns>
        public static Task<T> WithTimeout<T>(this Task<T> task, int duration)
        {
            // The blocking wait runs on a pool thread, so the caller gets a task back instead of
            // being blocked.
            var result = Task.Run(() =>
            {
                try
                {
                    task.ConfigureAwait(false);
                    // The duration is in milliseconds, and -1 waits without limit.
                    if (task.Wait(duration))
                    {
                        return task.Result;
                    }

                    // kind of duplication, but that way we can wait for the task a bit longer, it might be just a ms
                    Task.Run(async () =>
                        {
                            try
                            {
                                await task;
                            }
                            catch (Exception ex)
                            {
                            /* just debug console to display */
                            Console.WriteLine(ex);
                            }
                        }).ConfigureAwait(false);

                    // After the time runs out, the original task keeps running. Any later failure
                    // from it only reaches the console.
                    throw new TimeoutException();
                }
                catch (AggregateException ex)
                {
                    // Only the first inner exception is rethrown, so callers see the original
                    // exception type instead of AggregateException.
                    throw ex.InnerException;
                }
            });

            result.ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Tasks an http request with a timeout.
        /// </summary>
        /// <typeparam name="T">Task parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="request">The request.</param>
        /// <returns>A task with a result.</returns>
        public static Task<T> HttpRequestWithTimeout<T>(this Task<T> task, int duration, WebRequest request)
        {
            return Task.Run(() =>
                {
                    try
                    {
                        // The duration is in milliseconds. A task that finishes in time returns
                        // its result unchanged.
                        if (task.Wait(duration))
                        {
                            return task.Result;
                        }

                        try
                        {
                            // Aborting the request makes the pending response end, instead of
                            // leaving it running after the timeout.
                            request.Abort();
                            // This gives the aborted request up to 1000 ms more to finish.
                            task.Wait(1000); // in case cancellation is possible but blocked, it prevents from quitting this view
                        }
                        catch (WebException ex) when (ex.Status == WebExceptionStatus.RequestCanceled)
                        {
                            // No body
                        }
                        finally
                        {
                            // Because this is in finally, a timed-out call always ends in
                            // TimeoutException, replacing anything the abort or the extra wait
                            // threw.
                            throw new TimeoutException();
                        }
                    }
                    catch (AggregateException ex)
                    {
                        throw ex.InnerException;
                    }
                });
        }

        /// <summary>
        /// Handles a timeout exception.
        /// </summary>
        /// <typeparam name="T">Task parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <param name="request">The request.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<T> HandleTimeoutExcetion<T>(this Task<T> task, WebRequest request)
        {
            try
            {
                // The second await reads the same completed task, so it returns the result without
                // waiting again.
                await task.ConfigureAwait(false);
                return await task;
            }
            catch (TimeoutException)
            {
                // The request is aborted only for TimeoutException. All other exceptions pass
                // through without it.
                request.Abort();
                throw;
            }
        }

        /// <summary>
        /// Handles a undefined server response.
        /// </summary>
        /// <typeparam name="T">Task parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<T> HandleUndefinedServerResponse<T>(this Task<T> task)
        {
            try
            {
                await task.ConfigureAwait(false);
                return await task;
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                // A WebException with no HTTP response, such as a connection failure, is reported
                // as status 500.
                var statusCode = response == null ? 500 : (int)response.StatusCode;
                throw new AlriniaWebserviceException((HttpStatusCode)statusCode, "Unknown Error", ex);
            }
            catch (AggregateException ex)
            {
                // An AggregateException is always reported as 500, with the original exception
                // kept as the inner exception.
                throw new AlriniaWebserviceException(HttpStatusCode.InternalServerError, "Unknown Error", ex);
            }
        }

        /// <summary>
        /// Handles a not found exception.
        /// </summary>
        /// <typeparam name="T">Task parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<T> HandleNotFoundException<T>(this Task<T> task)
        {
            try
            {
                return await task;
            }
            catch (WebException exception)
            {
                // Only a 404 becomes FileNotFoundException. Other statuses and failures without a
                // response are rethrown unchanged.
                if ((exception.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new FileNotFoundException("File not found!", exception);
                }

                throw;
            }
        }

        /// <summary>
        /// Handles http status code exception.
        /// </summary>
        /// <typeparam name="TTask">Task parameter.</typeparam>
        /// <typeparam name="TException">Exception parameter.</typeparam>
        /// <param name="task">The task.</param>
        /// <param name="statusCode">The status code.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<TTask> HandleHttpStatusCodeException<TTask, TException>(
            this Task<TTask> task, 
            HttpStatusCode statusCode)
            where TException : Exception
        {
            try
            {
                await task.ConfigureAwait(false);
                return await task;
            }
            catch (WebException x)
            {
                // Other status codes, and errors without an HTTP response, are rethrown unchanged
                // so that later handlers in a chain can see them.
                if ((x.Response as HttpWebResponse)?.StatusCode == statusCode)
                {
                    // TException must have a public constructor taking (HttpStatusCode, string,
                    // Exception), or Activator throws instead. The message is the enum name, for
                    // example "NotFound".
                    throw (TException) Activator.CreateInstance(typeof(TException), new object[] {((HttpWebResponse) x.Response).StatusCode, string.Format("{0}", statusCode), x});
                }
                throw;
            }
        }
    }
}
