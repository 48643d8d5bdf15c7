/*
 * Runs a fieldbus operation on a thread-pool thread and turns its outcome into a Result. A
 * FieldbusException supplies its own Result. Any other exception is logged and turned into an
 * error Result through Result.ResultError. Both overloads finish by calling Return(false) on the
 * Result they hand back.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    /// <summary>
    /// Helper to exceute actions async.
    /// </summary>
    public static class ExecuteAsync
    {
        /// <summary>
        /// If function returns null without throwing, the caller still gets an error Result, built
        /// with a null exception.
        /// </summary>
        public static async Task<Result> Call(object caller, Func<Result> function)
        {
            Result result = null;
            Exception functionException = null;

            await Task.Run(() =>
            {
                try
                {
                    result = function.Invoke();
                }
                catch (FieldbusException e)
                {
                    result = e.Result;
                }
                catch (Exception e)
                {
                    functionException = e;
                    Logger.WriteError(caller, ErrorId.ExceptionInApi, "Exception: " + e.Message);
                }
            });

            // Reached when function returned null or threw a non-fieldbus exception.
            if (result == null)
            {
                result = Result.ResultError(caller, functionException);
            }

            return result.Return(false);
        }

        /// <summary>
        /// The caller supplies the Result that requestFunction fills in; it is returned unless a
        /// FieldbusException replaces it or another exception turns it into an error Result.
        /// </summary>
        public static async Task<Result> Call(object caller, Result result, Func<Result, Task> requestFunction)
        {
            Exception functionException = null;

            // Task.Run unwraps the async lambda, so this await waits for requestFunction itself to
            // finish.
            await Task.Run(async () =>
            {
                try
                {
                    await requestFunction.Invoke(result);
                }
                catch (FieldbusException e)
                {
                    // Replaces the caller-supplied Result instance entirely.
                    result = e.Result;
                }
                catch (Exception e)
                {
                    functionException = e;
                    Logger.WriteError(caller, ErrorId.ExceptionInApi, "Exception: " + e.Message);
                }
            });

            // Unlike the first overload, a non-null Result is also discarded here when a
            // non-fieldbus exception occurred.
            if (result == null || functionException != null)
            {
                result = Result.ResultError(caller, functionException);
            }

            return result.Return(false);
        }
    }
}
