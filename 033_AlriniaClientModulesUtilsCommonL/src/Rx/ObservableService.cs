/*
 * Runs one asynchronous job each time its observable is subscribed and publishes the job object
 * itself as the OnNext value, so subscribers read Progress, Exception and the cancel state from
 * it. Init builds the observable with Observable.Create; the subscription calls Execute, which a
 * subclass overrides or feeds through OnExecuteAsync, and the subclass reports progress through
 * SetProgress. Errors and cancellation are caught and stored on the instance, then a final OnNext,
 * an optional OnError and OnCompleted follow. Unless EnableReusable is set, the instance disposes
 * itself after one run and later subscriptions only complete. ReusablePublish and ReusableReplay
 * are connectable wrappers that build a fresh Publish or Replay after each disconnect.
 */
using JetBrains.Annotations;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Rx
{
    public class ObservableService
    {
        /// <summary>
        /// Static and shared by every instance; Init increments it before reading, so the first
        /// instance gets Id 1.
        /// </summary>
        public static int IdCounter = 0;

        private CancellationToken _cancelToken;
        /// <summary>
        /// Counts the progress OnNext calls made by SetProgress in a run; a value of 0 at the end
        /// makes ObserverAsync send one OnNext.
        /// </summary>
        private int _progressCounter = 0;
        /// <summary>
        /// Set by Cancel and cleared by HandleBegin, so a cancel marks the run even when no owned
        /// token source exists.
        /// </summary>
        private bool _isCanceled = false;

        [PublicAPI]
        public bool EnableOnError { get; set; }
        [PublicAPI]
        public bool EnableOnNextIfCompleted { get; set; }
        /// <summary>
        /// When true, SetProgress only updates Progress and sends nothing, so subscribers get just
        /// the final OnNext.
        /// </summary>
        [PublicAPI]
        public bool EnableOnlyLastOnNext { get; set; }
        /// <summary>
        /// Read when a subscription starts, so it can be changed after construction, unlike
        /// EnableReusable.
        /// </summary>
        [PublicAPI]
        public bool EnableSeparateTask { get; set; }


        /// <summary>
        /// When true, a requested cancellation after Execute is turned into an
        /// OperationCanceledException stored in Exception.
        /// </summary>
        [PublicAPI]
        public bool EnableCancellationAsError { get; set; } = true;
        /// <summary>
        /// Read only in Init during construction to choose the published form of Observable; later
        /// changes still decide whether HandleFinal disposes.
        /// </summary>
        [PublicAPI]
        public bool EnableReusable { get; set; }

        [PublicAPI]
        public int Id { get; protected set; }

        [PublicAPI]
        public string Description { get; set; }
        [PublicAPI]
        public double Progress { get; set; }

        [PublicAPI]
        public Exception Exception { get; set; }
        [PublicAPI]
        public bool IsCompleted { get; set; }
        [PublicAPI]
        public bool IsCanceled => _isCanceled || CancelToken.IsCancellationRequested;
        [PublicAPI]
        public bool HasError => Exception != null;
        [PublicAPI]
        public bool HasErrorOrIsCanceled => IsCanceled || HasError;
        [PublicAPI]
        public string ErrorMessage => Exception == null ? string.Empty : Exception.Message;

        /// <summary>
        /// Holds the stream with the constructor's callbacks attached.
        /// </summary>
        [PublicAPI]
        public IObservable<ObservableService> Observable { get; set; }
        /// <summary>
        /// Holds the stream as built in Init, before CreateObservable added any callbacks.
        /// </summary>
        [PublicAPI]
        public IObservable<ObservableService> SavedObservable { get; protected set; }

        [PublicAPI]
        public CancellationToken CancelToken
        {
            get => _cancelToken;
            // Assigning a token drops and disposes any owned token source, so from then on Cancel
            // only sets the flag and cancellation comes from the given token.
            set => ChangeCancellationToken(value);
        }

        [PublicAPI]
        public bool IsWaiting { get; protected set; }
        [PublicAPI]
        public bool IsRunning { get; protected set; }
        [PublicAPI]
        public bool IsDisposed { get; protected set; }

        [PublicAPI]
        protected double ProgressMin { get; set; }
        [PublicAPI]
        protected double ProgressMax { get; set; } = 1;

        /// <summary>
        /// Exists only when the instance made its own token; it is null after an external token is
        /// set.
        /// </summary>
        [PublicAPI]
        protected CancellationTokenSource CancelSource { get; set; }

        /// <summary>
        /// Called by the base Execute with this instance and the observer; when null, a run does no
        /// work.
        /// </summary>
        [PublicAPI]
        protected Func<ObservableService, IObserver<ObservableService>, Task> OnExecuteAsync { get; set; }

        // --- constructor ---------
        public ObservableService()
        {
            Init();
        }
        public ObservableService(CancellationToken? token, Action<ObservableService> onNext = null, Action<Exception> onError = null, Action onCompleted = null)
        {
            Init(token, onNext, onError, onCompleted);
        }
        public ObservableService(Action<ObservableService> onNext = null, Action<Exception> onError = null, Action onCompleted = null)
        {
            Init(null, onNext, onError, onCompleted);
        }

        // --- public functions ----
        [PublicAPI]
        public IObservable<ObservableService> CreateObservable(Action<ObservableService> onNext = null, Action<Exception> onError = null, Action onCompleted = null)
        {
            // Without onNext the stream is returned unchanged, even if onError or onCompleted are
            // supplied.
            if (onNext == null)
            {
                return Observable;
            }

            // Each Do overload is chosen by which callbacks are present; the callbacks are added
            // to the current Observable, so they come on top of any the constructor already added.
            if ((onError == null) && (onCompleted == null))
            {
                return Observable.Do(onNext);
            }
            else if (onError == null)
            {
                return Observable.Do(onNext, onCompleted);
            }
            else if (onCompleted == null)
            {
                return Observable.Do(onNext, onError);
            }
            else
            {
                return Observable.Do(onNext, onError, onCompleted);
            }
        }

        [PublicAPI]
        public void Cancel()
        {
            _isCanceled = true;
            // Cancelling a disposed CancellationTokenSource throws ObjectDisposedException, so the
            // owned source is only touched while not disposed.
            if (!IsDisposed)
            {
                CancelSource?.Cancel();
            }
        }

        [PublicAPI]
        public void Dispose()
        {
            // After this, a new subscription completes at once without running Execute or sending
            // OnNext.
            IsDisposed = true;
            CancelSource?.Dispose();
        }

        // --- private & protected functions  --------------
        protected virtual async Task Execute(IObserver<ObservableService> observer)
        {
            if (OnExecuteAsync != null)
            {
                await OnExecuteAsync(this, observer);
            }
        }

        protected void InitProgress(double min, double max)
        {
            // Orders the bounds, so (5, 1) is stored as min 1, max 5; equal values set both to the
            // same number.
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

        /// <summary>
        /// Counts every OnNext sent here so ObserverAsync knows whether any OnNext has already been sent.
        /// </summary>
        protected virtual void SetProgress(IObserver<ObservableService> observer, double value)
        {
            if (value < ProgressMin)
            {
                value = ProgressMin;
            }

            if (value > ProgressMax)
            {
                value = ProgressMax;
            }

            // The clamped value is divided by ProgressMax alone: with range 0 to 200, a value of
            // 50 gives 0.25 and 250 is clamped to 200, giving 1.
            Progress = value / ProgressMax;

            if (!EnableOnlyLastOnNext)
            {
                _progressCounter++;
                observer.OnNext(this);
            }
        }

        private void Init(CancellationToken? token = null, Action<ObservableService> onNext = null, Action<Exception> onError = null, Action onCompleted = null)
        {
            Id = ++IdCounter;

            // Without a token the instance owns a new source, so Cancel can signal it; with one,
            // the CancelToken setter stores it.
            if (!token.HasValue)
            {
                CancelSource = new CancellationTokenSource();
                _cancelToken = CancelSource.Token;
            }
            else
            {
                CancelToken = token.Value;
            }

            var observable = System.Reactive.Linq.Observable.Create<ObservableService>(async observer =>
            {
                // Task.Run moves the whole job off the subscribing thread.
                if (EnableSeparateTask)
                {
                    await Task.Run(async () =>
                    {
                        await ObserverAsync(observer);
                    });
                }
                else
                {
                    await ObserverAsync(observer);
                }
                // The empty action is what disposing the subscription runs, so unsubscribing does
                // not stop a job already running.
                return () => { };
            });

            // ReusablePublish with RefCount lets several subscribers share one run and allows a
            // new run once all have left.
            Observable = EnableReusable ? observable.ReusablePublish().RefCount() : observable;

            SavedObservable = Observable;

            Observable = CreateObservable(onNext, onError, onCompleted);
        }

        private async Task ObserverAsync(IObserver<ObservableService> observer)
        {
            try
            {
                // A disposed instance ends the sequence without any OnNext.
                if (IsDisposed)
                {
                    observer.OnCompleted();
                    return;
                }

                HandleBegin();
                await Execute(observer);

                if (EnableCancellationAsError)
                {
                    // Runs after Execute returns, so a cancellation the job ignored is still
                    // reported as an exception.
                    CancelToken.ThrowIfCancellationRequested();
                }
                if (!HasErrorOrIsCanceled)
                {
                    // Progress reaches 1 only on a run that ends with no error and no cancel.
                    Progress = 1;
                }
            }
            catch (Exception exception)
            {
                Exception = exception;
            }

            HandleFinal();

            // Ensures every run sends at least one OnNext: always when EnableOnNextIfCompleted is
            // set, else only if SetProgress sent none.
            if (EnableOnNextIfCompleted || _progressCounter == 0)
            {
                observer.OnNext(this);
            }

            if (EnableOnError && HasError)
            {
                // The catch keeps an exception thrown from the subscriber's error handler from
                // skipping the OnCompleted call below.
                try { observer.OnError(Exception); } catch { }
            }

            observer.OnCompleted();
        }

        private void HandleBegin()
        {
            // A rerun after completion gets a fresh owned token source so a cancel from the
            // previous run does not carry over.
            if (IsCompleted && (CancelSource != null))
            {
                CancelSource = new CancellationTokenSource();
                _cancelToken = CancelSource.Token;
            }

            Exception = null;
            Progress = 0;
            _isCanceled = false;
            IsCompleted = false;
            IsRunning = true;
        }

        private void HandleFinal()
        {
            IsRunning = false;
            IsCompleted = true;

            // A non-reusable instance disposes itself here, so its next subscription only
            // completes.
            if (!EnableReusable)
            {
                Dispose();
            }
        }

        private void ChangeCancellationToken(CancellationToken token)
        {
            // An owned source is disposed before the external token replaces its token.
            if (CancelSource != null)
            {
                CancelSource.Dispose();
                CancelSource = null;
            }
            _cancelToken = token;
        }
    }

    /// <summary>
    /// Hands out one shared Publish of the source until the connection made by Connect is disposed,
    /// after which the next Subscribe or Connect builds a new one over the same source.
    /// </summary>
    public class ReusablePublish<T> : System.Reactive.Subjects.IConnectableObservable<T>
    {
        private readonly IObservable<T> _source;
        private System.Reactive.Subjects.IConnectableObservable<T> _currentObs;

        public ReusablePublish(IObservable<T> source)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _create().Subscribe(observer);
        }

        public IDisposable Connect()
        {
            // The second disposable clears the cached published stream on disconnect so the source
            // can be started again.
            return new System.Reactive.Disposables.CompositeDisposable(
                _create().Connect(),
                System.Reactive.Disposables.Disposable.Create(() => _currentObs = null)
            );
        }

        private System.Reactive.Subjects.IConnectableObservable<T> _create()
        {
            // Created lazily, so subscribers that arrive before Connect share the connection that
            // Connect later starts.
            return _currentObs ?? (_currentObs = _source.Publish());
        }
    }

    /// <summary>
    /// Works like ReusablePublish but with Replay, so late subscribers get up to _maxValues earlier
    /// items; the replay buffer is dropped on each disconnect.
    /// </summary>
    public class ReusableReplay<T> : System.Reactive.Subjects.IConnectableObservable<T>
    {
        private readonly IObservable<T> _source;
        private readonly int _maxValues;
        private System.Reactive.Subjects.IConnectableObservable<T> _currentObs;

        public ReusableReplay(IObservable<T> source, int maxValues)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _maxValues = maxValues;
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _create().Subscribe(observer);
        }

        public IDisposable Connect()
        {
            return new System.Reactive.Disposables.CompositeDisposable(
                _create().Connect(),
                System.Reactive.Disposables.Disposable.Create(() => _currentObs = null)
            );
        }

        private System.Reactive.Subjects.IConnectableObservable<T> _create()
        {
            // A new Replay is made only when no cached one exists, so items buffered during one
            // connection are not seen after a reset.
            return _currentObs ?? (_currentObs = _source.Replay(_maxValues));
        }
    }
}
