/*
 * Demonstrates ObservableServiceBase: a test service emits eleven progress steps half a second
 * apart, and awaiting its observable yields the last emitted context, the final ReturnContext,
 * whose result and outcome are formatted into a string.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ObservableServiceExample
    {
        public static async Task<string> Start(CancellationToken token)
        {
            DebugWrite("Start");

            // EnableException false keeps errors, including cancellation, on the context so the
            // await returns it instead of throwing.
            var obj = new TestObservableService(token)
            {
                EnableException = false,
                EnableAsync = true,
            };

            var context = await obj.ObservableObject.Do(
                x => { DebugWrite($"OnNext: {x.Progress * 100:F1} %"); },
                e => { DebugWrite($"OnError: {e.Message}"); },
                () => { DebugWrite("OnCompleted"); }
            );

            var resultString =
                $"Result = {context.Result}, IsCanceled = {context.IsCanceled}, Exception = {context.Exception?.Message ?? "Nein"}";

            DebugWrite(resultString);

            return resultString;
        }

        private class TestObservableService : ObservableServiceBase<TestObservableContext>
        {
            private int _result = 100;
            private readonly double _progressMax = 10;

            public TestObservableService(CancellationToken token) : base(token)
            {
                InitProgress(0, _progressMax);
            }

            protected override async Task Work(IObserver<TestObservableContext> observer)
            {
                // Runs for i from 0 to 10 inclusive; each step's context carries Result i and
                // Progress i / 10.
                for (var i = 0; i <= _progressMax; i++)
                {
                    if (CancelToken.IsCancellationRequested) break;

                    SetProgress(observer, new TestObservableContext() {Result = i}, i);
                    await Task.Delay(500);
                }

                // Set even after a cancellation break; the first run yields 101.
                ReturnContext.Result = ++_result;
            }
        }

        private class TestObservableContext : ObservableServiceContext
        {
            public int Result { get; set; }
        }


        private static void DebugWrite(string msg)
        {
        }
    }
}
