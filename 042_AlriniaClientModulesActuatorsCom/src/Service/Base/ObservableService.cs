/*
 * Runs an asynchronous operation behind an IObservable that emits the service object itself, both
 * for progress and for its final state. Each subscription calls ObserverAsync. It waits its turn,
 * then runs Execute, which by default is the OnExecuteAsync delegate. It stores any exception
 * instead of rethrowing it, then sends the final OnNext, an optional OnError and OnCompleted.
 * Services with EnableInSuccession share one static queue and run one at a time; on finishing, the
 * current service wakes the next one by setting that service's event. Other services only register
 * in a static list and run concurrently. The static CancelCurrent, CancelAll and DisposeAll
 * methods act on the current, queued and listed services together.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ObservableService
    {

        #region Public All

        /// <summary>
        /// Incremented by every Init and copied into Id, so the first instance gets Id 1.
        /// </summary>
        public static int IdCounter;

        /// <summary>
        /// When true, the final OnNext is sent even after SetProgress has already sent intermediate
        /// values; when false, it is sent only if none were sent.
        /// </summary>
        public bool EnableOnNextIfCompleted { get; set; } = true;

        public bool EnableOnError { get; set; }

        public bool EnableOnlyLastOnNext { get; set; }

        /// <summary>
        /// When true, a cancelled token after Execute raises OperationCanceledException, which is
        /// stored in Exception, so HasError becomes true.
        /// </summary>
        public bool EnableCancellationAsError { get; set; } = true;

        public bool EnableInSuccession { get; set; } = true;

        /// <summary>
        /// Read only inside Init, which runs in the constructor, so changing it afterwards does not
        /// affect the already built Observable.
        /// </summary>
        public bool EnableReusable { get; set; } = true;

        /// <summary>
        /// Read at subscription time inside the Create lambda, so unlike EnableReusable it can
        /// still be changed after construction.
        /// </summary>
        public bool EnableSeparateTask { get; set; }

        #endregion

        #region Public And Internal

        public int Id { get; protected set; }

        public string Description { get; set; }

        public double Progress { get; set; }

        public Exception Exception { get; set; }

        public bool IsCompleted { get; set; }

        /// <summary>
        /// Also true after Cancel when an external token was adopted, because then there is no own
        /// source to cancel and only the flag records the request.
        /// </summary>
        public bool IsCanceled => _isCanceled || CancelToken.IsCancellationRequested;

        public bool HasError => Exception != null;

        public bool HasErrorOrIsCanceled => IsCanceled || HasError;

        public IObservable<ObservableService> Observable { get; set; }

        /// <summary>
        /// Keeps the observable as it was before any ServiceActions were attached with Do.
        /// </summary>
        public IObservable<ObservableService> SavedObservable { get; protected set; }

        public CancellationToken CancelToken
        {
            get => _cancelToken;
            set => ChangeCancellationToken(value);
        }

        public bool IsWaiting { get; protected set; }

        public bool IsRunning { get; protected set; }

        public bool IsDisposed { get; protected set; }

        #endregion

        #region Public Static

        public static ServiceActions DefaultActions { get; set; }

        #endregion

        #region Protected

        protected double ProgressMin { get; set; }

        protected double ProgressMax { get; set; } = 100;

        #endregion

        #region Protected And Internal

        protected CancellationTokenSource CancelSource { get; set; }

        protected Func<ObservableService, IObserver<ObservableService>, Task> OnExecuteAsync { get; set; }

        #endregion

        #region Private All

        private static readonly Queue<ObservableService> Queue = new Queue<ObservableService>();

        private static readonly List<ObservableService> List = new List<ObservableService>();

        private static readonly object LockQueue = new object();

        private static readonly object LockList = new object();

        /// <summary>
        /// The queued service that currently holds the turn; null when the queue is idle.
        /// </summary>
        private static ObservableService _currentService;

        /// <summary>
        /// Stays set until the queue drains, so every service dequeued meanwhile is cancelled as it
        /// starts.
        /// </summary>
        private static bool _cancelAll;

        /// <summary>
        /// Blocks WaitWhileBusy until the service is dequeued or disposed.
        /// </summary>
        private readonly ManualResetEvent _readyEvent = new ManualResetEvent(false);

        /// <summary>
        /// Counts intermediate OnNext calls from SetProgress and decides whether the final OnNext
        /// is needed.
        /// </summary>
        private int _progressCounter;

        private bool _isCanceled;

        private CancellationToken _cancelToken;

        #endregion

        #region Public Static

        public static void CancelCurrent()
        {
            // Parallel services in List are cancelled too, not only the queued current one.
            _currentService?.Cancel();

            lock (LockList)
            {
                foreach (var item in List)
                {
                    item.Cancel();
                }
            }
        }

        public static void CancelAll()
        {
            _cancelAll = true;
            CancelCurrent();
        }

        public static void DisposeAll()
        {
            lock (LockQueue)
            {
                // Dispose sets each waiter's event, so queued services wake up, see IsDisposed and
                // complete without running.
                foreach (var item in Queue)
                {
                    item.Dispose();
                }

                Queue.Clear();
            }

            lock (LockList)
            {
                foreach (var item in List)
                {
                    item.Dispose();
                }

                List.Clear();
            }

            // The current service is cancelled before it is disposed; when it finishes, it still
            // hands the turn on, and with the queue cleared _currentService returns to null.
            CancelCurrent();
            _currentService?.Dispose();
        }

        #endregion

        #region Internal

        internal ObservableService()
        {
            Init(null, null);
        }

        internal ObservableService(CancellationToken? token, ServiceActions actions = null)
        {
            Init(token, actions);
        }

        internal ObservableService(ServiceActions actions)
        {
            Init(null, actions);
        }

        internal void Init(CancellationToken? token, ServiceActions actions)
        {
            Id = ++IdCounter;

            // Without a token the service owns a new source, and Cancel can cancel it; a supplied
            // token goes through ChangeCancellationToken, which leaves CancelSource null.
            if (token == null)
            {
                CancelSource = new CancellationTokenSource();
                _cancelToken = CancelSource.Token;
            }
            else
            {
                CancelToken = token.Value;
            }

            var costumObservable = System.Reactive.Linq.Observable.Create<ObservableService>(async observer =>
            {
                if (EnableSeparateTask)
                {
                    await Task.Run(async () => { await ObserverAsync(observer); });
                }
                else
                {
                    await ObserverAsync(observer);
                }

                return () => { };
            });

            // The chosen form becomes SavedObservable, and any action wrappers below are added on
            // top of it.
            Observable = EnableReusable == true ?
                costumObservable.ReusablePublish().RefCount()
                : costumObservable;
            
            SavedObservable = Observable;

            // Explicit actions take precedence; DefaultActions is used only when no actions object
            // is passed at all.
            if (actions != null)
            {
                if (actions.IsAtLeastOneDefined)
                {
                    Observable = CreateObservable(actions);
                }
            }
            else if (DefaultActions != null)
            {
                if (DefaultActions.IsAtLeastOneDefined)
                {
                    Observable = CreateObservable(DefaultActions);
                }
            }
        }

        #endregion

        #region Public And Internal

        /// <summary>
        /// Wraps the current Observable in Do with the overload that matches the callbacks present,
        /// so each call adds another layer over the previous one.
        /// </summary>
        public IObservable<ObservableService> CreateObservable(ServiceActions actions)
        {
            if (actions.OnError == null && actions.OnCompleted == null)
                return Observable.Do(actions.OnNext);

            if (actions.OnError == null)
                return Observable.Do(actions.OnNext, actions.OnCompleted);

            if (actions.OnCompleted == null)
                return Observable.Do(actions.OnNext, actions.OnError);

            return Observable.Do(actions.OnNext, actions.OnError, actions.OnCompleted);
        }

        /// <summary>
        /// With an external token, CancelSource is null and only _isCanceled changes; the token
        /// itself is left to whoever owns it.
        /// </summary>
        public void Cancel()
        {
            _isCanceled = true;
            CancelSource?.Cancel();
        }

        public void Dispose()
        {
            IsDisposed = true;

            // Setting the event releases a service still waiting in WaitWhileBusy, which then
            // completes without executing.
            CancelSource?.Dispose();
            CancelSource = null;
            _readyEvent.Set();
        }

        #endregion

        #region Private

        private async Task ObserverAsync(IObserver<ObservableService> observer)
        {
            try
            {
                await WaitWhileBusy();
                // A service disposed while queued ends here; StartNextService does nothing for it,
                // because it never became current.
                if (IsDisposed)
                {
                    observer.OnCompleted();
                    StartNextService();
                    return;
                }

                HandleBegin();
                await Execute(observer);

                if (EnableCancellationAsError) CancelToken.ThrowIfCancellationRequested();
                // Progress is forced to 100 only on success, so an error or cancellation leaves
                // the last reported value.
                if (!HasErrorOrIsCanceled) Progress = 100;
            }
            catch (Exception e)
            {
                Exception = e;
            }

            IsCompleted = true;
            HandleFinal();

            if (IsDisposed)
            {
                observer.OnCompleted();
                StartNextService();
                return;
            }

            // For example, with EnableOnNextIfCompleted false and three SetProgress calls, the
            // counter is 3 and no final OnNext is sent.
            if (EnableOnNextIfCompleted || _progressCounter == 0) observer.OnNext(this);

            if (EnableOnError == true && HasError == true)
            {
                try
                {
                    // Exceptions thrown by the subscriber's error handler are swallowed, so
                    // OnCompleted and the hand-off to the next service still run.
                    observer.OnError(Exception);
                }
                catch
                {
                }
            }


            observer.OnCompleted();
            // The hand-off comes last, so the next queued service starts only after this
            // subscriber has been notified.
            StartNextService();
        }

        private void HandleBegin()
        {
        }

        private void HandleFinal()
        {
        }

        #endregion

        #region Protected And Internal

        /// <summary>
        /// Receives the observer so an override or delegate can report progress through
        /// SetProgress.
        /// </summary>
        protected virtual async Task Execute(IObserver<ObservableService> observer)
        {
            if (OnExecuteAsync != null)
            {
                await OnExecuteAsync.Invoke(this, observer);
            }
        }

        /// <summary>
        /// Arguments in either order give the same range, for example (100, 0) becomes min 0, max
        /// 100.
        /// </summary>
        public void InitProgress(double min, double max)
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

        public virtual void SetProgress(IObserver<ObservableService> observer, double value)
        {
            if (value < ProgressMin) value = ProgressMin;
            if (value > ProgressMax) value = ProgressMax;
            // The result is a percentage of ProgressMax; with the defaults 0 and 100, a value of
            // 40 gives 40, and with max 50, a value of 25 gives 50.
            Progress = 100 * value / ProgressMax;

            // With EnableOnlyLastOnNext, intermediate values only update Progress; the counter
            // counts the values sent.
            if (EnableOnlyLastOnNext == false) { _progressCounter++; observer.OnNext(this); }
        }

        #endregion

        #region Private

        private async Task WaitWhileBusy()
        {
            // Services outside the queue start immediately and are only tracked in List, so
            // CancelCurrent can reach them.
            if (EnableInSuccession == false)
            {
                lock (LockList)
                {
                    List.Add(this);
                    IsRunning = true;
                }

                return;
            }

            lock (LockQueue)
            {
                IsWaiting = true;
                // A service that is already disposed keeps its event set, so its wait returns at
                // once.
                if (!IsDisposed) _readyEvent.Reset();
                Queue.Enqueue(this);

                // If no service holds the turn, the queue is started here; the one just enqueued
                // may be dequeued and signalled immediately.
                if (_currentService == null)
                {
                    StartNextServiceUnlocked();
                }
            }

            // WaitOne has no timeout; the wait ends only when the event is set, even when the
            // token is already cancelled.
            await Task.Run(() => _readyEvent.WaitOne());
        }

        private void StartNextService()
        {
            if (EnableInSuccession == false)
            {
                lock (LockList)
                {
                    IsRunning = false;
                    if (List.Contains(this)) List.Remove(this);
                }

                return;
            }

            lock (LockQueue)
            {
                // Only the service that holds the turn may advance the queue, which stops woken,
                // disposed services from skipping another service's turn.
                if (_currentService == this) StartNextServiceUnlocked();
            }
        }

        private void StartNextServiceUnlocked()
        {
            // Clears the flag on the calling instance, which is the finishing service, or the
            // newly enqueued one when the queue was idle.
            IsRunning = false;

            // A dropped service is woken as well, in case its wait began after its Dispose.
            while (Queue.Count > 0 && Queue.Peek().IsDisposed) Queue.Dequeue()._readyEvent.Set();

            if (Queue.Count > 0)
            {
                var nextService = Queue.Dequeue();

                _currentService = nextService;
                // The service is cancelled before its event is set, so Execute already sees a
                // cancelled token.
                if (_cancelAll) _currentService.Cancel();

                nextService.IsWaiting = false;
                nextService.IsRunning = true;
                nextService._readyEvent.Set();
            }
            else
            {
                _currentService = null;
                // An empty queue ends a CancelAll, so services enqueued later run normally.
                _cancelAll = false;
            }
        }

        private void ChangeCancellationToken(CancellationToken token)
        {
            if (CancelSource != null)
            {
                // The owned source is disposed once a token is adopted, so Cancel cannot cancel
                // the adopted token afterwards.
                CancelSource.Dispose();
                CancelSource = null;
            }

            _cancelToken = token;
        }

        #endregion
    }
}
