/*
 * Provides a test service whose constructor builds a shared observable that counts through eleven
 * steps, 500 ms apart. Each step reports progress as a TestServiceContext carrying the running
 * _value. A negative constructor value switches on an error at step 5. A value of -100 or lower
 * also pushes an exception to observers. Cancellation through the token ends the loop early, and
 * the sequence then completes normally.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Test
{
    public class TestService : Base.ServiceBase<TestServiceContext>
    {
        public override IObservable<TestServiceContext> Execute { get; protected set; }
        private AlriniaActuatorBase Actuator { get; set; }

        private int _value;

        public TestService(AlriniaActuatorBase actuator, int value, CancellationToken token = default(CancellationToken)) : base(token)
        {
            // Example: -3 gives doErr true, doOnErr false and _value 3, while -150 sets both flags
            // and gives _value 150.
            var doErr = value < 0;
            var doOnErr = value <= -100;
            Actuator = actuator;
            _value = doErr ? -value : value;

            // Publish().RefCount() makes concurrent subscribers share one run of the loop instead
            // of each starting its own.
            Execute = Observable.Create<TestServiceContext>(
                async (observer) =>
                {
                    for (var v = 0; v <= 10; v++)
                    {
                        if (token.IsCancellationRequested) break;

                        _value++;

                        // By step 5, _value has been incremented six times, so the error context
                        // reports the start value plus 6.
                        if (doErr && v >= 5)
                        {
                            SetError(observer, doOnErr, string.Format("Wert zu gross: {0}", v), CommunicationError.InternalError);
                            return;
                        }

                        // Progress runs from 0.0 to 1.0 in tenths, and the full run takes about
                        // 5.5 seconds.
                        SetProgress(observer, v / 10.0);

                        await Task.Delay(500);
                    }

                    SetCompleted(observer);
                })
                .Publish()
                .RefCount();
        }

        private void SetProgress(IObserver<TestServiceContext> observer, double progress, bool isCompleted = false)
        {
            observer.OnNext(
                new TestServiceContext(progress, _value, false, CommunicationError.DidNotExecute, 0, Token.IsCancellationRequested, isCompleted));
        }

        private void SetCompleted(IObserver<TestServiceContext> observer)
        {
            SetProgress(observer, 1, true);
            observer.OnCompleted();
        }

        private void SetError(IObserver<TestServiceContext> observer, bool doOnErr, string msg, CommunicationError error = CommunicationError.InternalError)
        {
            // The error context reports progress 1 and the completed flag together with the error
            // id, so observers see a finished, failed run.
            var retVal = new TestServiceContext(1, _value, true, error, 0, Token.IsCancellationRequested, true);
            observer.OnNext(retVal);

            if (doOnErr)
            {
                observer.OnError(new InvalidOperationException(msg));
                SetCompleted(observer);
            }
        }
    }
}
