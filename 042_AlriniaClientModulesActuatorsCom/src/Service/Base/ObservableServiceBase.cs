/*
 * Runs the work of an overridden Work method in a shared observable that reports progress as
 * context objects of type T and ends with one final context holding the outcome. Construction
 * builds the observable; each run creates a fresh ReturnContext, calls Work, records cancellation,
 * then emits ReturnContext and completes. SetProgress emits separate progress contexts scaled
 * against the InitProgress bounds.
 */
using System;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ObservableServiceBase<T> where T : ObservableServiceContext, new()
    {
        public IObservable<T> ObservableObject { get; set; }

        public bool EnableException { get; set; } = true;

        public bool EnableAsync { get; set; } = true;

        public bool EnableCancellationException { get; set; } = true;

        public CancellationToken CancelToken
        {
            get => _cancelToken;
            set => ChangeCancellationToken(value);
        }

        protected T ReturnContext { get; set; }

        protected double ProgressMin { get; set; }

        protected double ProgressMax { get; set; } = 1;

        protected CancellationTokenSource CancelSource { get; set; }

        private CancellationToken _cancelToken;

        /// <summary>
        /// Owning a source lets Cancel signal the token; the token constructor leaves CancelSource
        /// null, so Cancel then does nothing and cancellation must come from the token's owner.
        /// </summary>
        public ObservableServiceBase()
        {
            CancelSource = new CancellationTokenSource();
            _cancelToken = CancelSource.Token;

            Init();
        }

        public ObservableServiceBase(CancellationToken token)
        {
            CancelToken = token;

            Init();
        }

        private void Init()
        {
            ObservableObject = Observable.Create<T>(async observer =>
            {
                // Read at subscription time; when true the work runs on a thread-pool task.
                if (EnableAsync == true)
                {
                    await Task.Run(async () => { await ObserverAsync(observer); });
                }
                else
                {
                    await ObserverAsync(observer);
                }

                return () => { };
            }).ReusablePublish().RefCount();
        }

        public void Cancel()
        {
            CancelSource?.Cancel();
        }

        private async Task ObserverAsync(IObserver<T> observer)
        {
            try
            {
                // The final context starts at Progress 1, the top of the 0 to 1 scale SetProgress
                // uses.
                ReturnContext = new T() {Progress = 1};

                await Work(observer);

                ReturnContext.IsCanceled = CancelToken.IsCancellationRequested;

                // Turns a cancellation into an OperationCanceledException stored on the context.
                if (EnableCancellationException == true)
                    CancelToken.ThrowIfCancellationRequested();
            }
            catch (Exception e)
            {
                ReturnContext.Exception = e;
                // With EnableException the exception leaves the delegate, so neither OnNext nor
                // OnCompleted below is reached.
                if (EnableException == true) throw;
            }

            observer.OnNext(ReturnContext);
            observer.OnCompleted();
        }

        protected virtual async Task Work(IObserver<T> observer) => await Task.FromResult(0);

        protected void InitProgress(double min, double max)
        {
            if (min < max)
            {
                ProgressMin = min;
                ProgressMax = max;
            }
            else
            {
                ProgressMin = max;
                ProgressMax = min;
            }
        }

        protected void SetProgress(IObserver<T> observer, T context, double value)
        {
            if (value < ProgressMin) value = ProgressMin;
            if (value > ProgressMax) value = ProgressMax;
            // Scaled by ProgressMax only: bounds 0 and 10 with value 5 give 0.5.
            context.Progress = value / ProgressMax;
            observer.OnNext(context);
        }

        private void ChangeCancellationToken(CancellationToken token)
        {
            if (CancelSource != null)
            {
                CancelSource.Dispose();
                CancelSource = null;
            }

            _cancelToken = token;
        }
    }
}
