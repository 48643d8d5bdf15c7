/*
 * Simulates a long running request on top of ObservableService. Execute caps the duration at 60000
 * and raises the delay to at least 50, derives a step count from them, and reports progress once
 * per step while waiting between steps. It can throw halfway through, and it updates RespResult on
 * each step and once more after the loop ends. The constructor only stores the request settings
 * and the cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Test
{
    public class TestObservableService : ObservableService
    {
        public int ReqDuration { get; set; }
        public int ReqDelay { get; set; }
        public bool ReqForceException { get; set; }
        public string RespResult { get; set; }

        public TestObservableService(int duration, int delay, bool forceException, CancellationToken cancelToken, ServiceActions actions = null) : base(actions)
        {
            ReqDuration = duration;
            ReqDelay = delay;
            ReqForceException = forceException;
            CancelToken = cancelToken;
        }

        protected override async Task Execute(IObserver<ObservableService> observer)
        {
            var duration = ReqDuration;
            if (duration > 60000) duration = 60000;
            var delay = ReqDelay;
            if (delay < 50) delay = 50;
            // Example: duration 1000 and delay 200 give count 5, while duration 30 with delay 50
            // gives 0, which is raised to 1.
            var count = duration / delay;
            if (count < 1) count = 1;

            InitProgress(0, count);

            // The bound is inclusive, so with count 5 there are six reports, 0 through 5, and the
            // last one equals the maximum passed to InitProgress.
            for (var i = 0; i <= count && !IsCanceled; i++)
            {
                RespResult = string.Format("OnNext = {0}", i);
                SetProgress(observer, i);
                // With count 5, count / 2 is 2, so the exception is thrown at i = 2, after that
                // step's progress has already been reported.
                if (ReqForceException && i >= count / 2)
                    throw new InvalidOperationException("Erzwungener Testloop-Fehler");
                await Task.Delay(delay);
            }

            RespResult = string.Format("Result = {0} ", count * 100);
        }
    }
}
