/*
 * Runs a two-thread request/response loop over a transport that subclasses supply. Callers queue
 * requests with Send. A write thread drains the queue and passes each request to SendFrame. A read
 * thread calls ReadFrames over and over and passes each non-null result to ProcessResponse. Both
 * threads share one cancellation source: PauseAsync and Dispose cancel it and wait on each
 * thread's exit event, and ResumeAsync starts fresh threads through Initialize. In sequential mode
 * the write thread waits on each request's CompletedEvent, so the next request is written only
 * after that event is set.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    public abstract class CommunicationManagerBase<TRequest, TResponse, TReadResponse> : IDisposable,
                                                                                         IResumableCommunicationManager where TRequest : ICommunicationRequest
    {
        public int ResponseTimeout { get; set; } = 4;
        private Thread _readTask;
        private Thread _writeTask;
        private CancellationTokenSource _cts;
        private volatile bool _isDisposing;
        private volatile bool _isDisposed;
        private static int _inst;

        /// <summary>
        /// Send fills this from any thread, and only the write thread drains it, through
        /// ProcessWrite.
        /// </summary>
        protected readonly ConcurrentQueue<TRequest> SendQueue = new ConcurrentQueue<TRequest>();

        /// <summary>
        /// Send sets this to wake the write thread, and PauseAsync and Dispose set it so a waiting
        /// write thread sees the cancellation; the write thread resets it after each wake-up.
        /// </summary>
        private ManualResetEventSlim _sendQueueAddedEvent = new ManualResetEventSlim(false);
        /// <summary>
        /// Each thread sets its started event once on start and its state-changed event once on
        /// exit. Initialize waits on the started events, Pause and Dispose on the exit events, so a
        /// thread that ends right after starting cannot have its exit signal taken for its start.
        /// </summary>
        private ManualResetEventSlim _writeThreadStateChangedEvent = new ManualResetEventSlim(false);
        private ManualResetEventSlim _readThreadStateChangedEvent = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim _writeThreadStartedEvent = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim _readThreadStartedEvent = new ManualResetEventSlim(false);

        /// <summary>
        /// WriteController fires just before SendFrame and MessageSentController just after it
        /// returns, and both carry the same ProtocolWriteInfo instance.
        /// </summary>
        protected Subject<ProtocolWriteInfo<TRequest>> WriteController = new Subject<ProtocolWriteInfo<TRequest>>();
        protected Subject<ProtocolWriteInfo<TRequest>> MessageSentController = new Subject<ProtocolWriteInfo<TRequest>>();
        protected Subject<TResponse> MessageReceivedController = new Subject<TResponse>();
        private readonly Subject<CommunicationErrorEventArgs> _communicationErrorController = new Subject<CommunicationErrorEventArgs>();
        /// <summary>
        /// Mirrors IsRunning for subscribers, and ResumeAsync waits on it; it stays false until
        /// Initialize's start watcher sees both threads up.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isRunningSub = new BehaviorSubjectEx<bool>(false);
        private bool _isRunning;

        public abstract Task<TResponse> SendAsync(TRequest request, CancellationToken ct = default(CancellationToken));

        public abstract TReadResponse ReadFrames();

        protected abstract void SendFrame(TRequest message);

        protected abstract void ProcessResponse(TReadResponse response);

        protected bool IsSequential { get; }
        protected string DebugTag { get; }

        public CompositeDisposable CompositeDisposable { get; }

        public IObservable<ProtocolWriteInfo<TRequest>> WriteInfo { get; }

        public IObservable<ProtocolWriteInfo<TRequest>> MessageSentInfo { get; }

        public IObservable<TResponse> ResponseReceived { get; }

        public bool IgnoreKeepAlive { get; set; }

        public IObservable<CommunicationErrorEventArgs> CommunicationErrorObs { get; }

        public IObservable<bool> IsRunningObs => _isRunningSub.GetSubject("IsRunningObs").AsObservable();

        public bool IsRunning
        {
            get { return _isRunning;}
            protected set
            {
                // Only real changes are published, so subscribers never get the same value twice
                // in a row.
                if (_isRunning == value)
                {
                    return;
                }

                _isRunning = value;
                _isRunningSub.GetSubject("IsRunning").OnNext(value);
            }
        }

        public bool IsDisposed => _isDisposed;

        protected CommunicationManagerBase(bool isSequential = true, bool running = true, string debugTag = "BcM")
        {
            IsSequential = isSequential;
            DebugTag = debugTag;

            WriteInfo = WriteController;
            MessageSentInfo = MessageSentController;
            ResponseReceived = MessageReceivedController;
            CommunicationErrorObs = _communicationErrorController;


            CompositeDisposable = new CompositeDisposable();

            // Initialize comes last because the threads may call WriteMessage at once, and that
            // needs the subjects above; with running false the manager starts paused until
            // ResumeAsync.
            if (running)
            {
                Initialize();
            }
        }

        public async Task PauseAsync()
        {
            if (!IsRunning)
            {
                Log.Verbose($"{DebugTag} - !!! Call to PauseAsync - Already paused !!!");
                return;
            }

            // Cancelling and then setting the queue event releases a write thread blocked in Wait,
            // and the read thread exits once its current ReadFrames call returns.
            _cts?.Cancel();
            _sendQueueAddedEvent?.Set();

            // Waits off the caller's thread for both exit events, then resets them so the next
            // pause waits for new signals.
            await Task.Run(() =>
                           {
                               _writeThreadStateChangedEvent.Wait();
                               _writeThreadStateChangedEvent.Reset();
                               _readThreadStateChangedEvent.Wait();
                               _readThreadStateChangedEvent.Reset();
                           });

            // Cleared so the next run's write thread starts with the event unset.
            _sendQueueAddedEvent?.Reset();

            // Set false only after both threads have exited.
            IsRunning = false;


            Log.Verbose($"{DebugTag} - PauseAsync - succeeded");
        }

        public async Task ResumeAsync()
        {
            if (IsRunning)
            {
                Log.Verbose($"{DebugTag} - !!! Call to ResumeAsync - Already running !!!");
                return;
            }

            // Initialize sets IsRunning on a background task once both threads have started, so
            // this awaits the first true value.
            Initialize();

            await IsRunningObs.Where(x => x).FirstAsync().ToTask();

            Log.Verbose($"{DebugTag} - ResumeAsync - succeeded");
        }

        /// <summary>
        /// Safe to call from any thread; the request is written later by the write thread, not
        /// here.
        /// </summary>
        public void Send(TRequest model)
        {
            SendQueue.Enqueue(model);
            _sendQueueAddedEvent?.Set();
        }

        public void WriteMessage(TRequest message)
        {
            var info = new ProtocolWriteInfo<TRequest>(message);
            WriteController?.OnNext(info);
            // If SendFrame throws, MessageSentInfo is not raised for this message.
            SendFrame(message);
            MessageSentController.OnNext(info);
        }

        public virtual void Dispose()
        {
            // A second call returns at once.
            if (_isDisposing || IsDisposed)
            {
                return;
            }

            _isDisposing = true;

            CompositeDisposable.Dispose();

            if (_cts?.IsCancellationRequested == false)
            {
                _cts?.Cancel();
            }


            _sendQueueAddedEvent?.Set();

            // Waits up to 5000 ms for each thread, so 10 s at most, and disposal goes on even if a
            // thread has not exited; a paused manager has no threads to wait for.
            if (IsRunning)
            {
                _writeThreadStateChangedEvent?.Wait(5000);
                _readThreadStateChangedEvent?.Wait(5000);
            }

            _writeThreadStateChangedEvent?.Dispose();
            _writeThreadStateChangedEvent = null;
            _readThreadStateChangedEvent?.Dispose();
            _readThreadStateChangedEvent = null;
            _sendQueueAddedEvent?.Dispose();
            _sendQueueAddedEvent = null;



            _readTask = null;
            _writeTask = null;


            WriteController?.Dispose();
            WriteController = null;
            MessageSentController?.Dispose();
            MessageSentController = null;
            MessageReceivedController?.Dispose();
            MessageReceivedController = null;

            _cts?.Dispose();
            _cts = null;

            // _isDisposed is set only after all resources above are released.
            _isDisposing = false;
            _isDisposed = true;
        }

        public void ClearSendQueue()
        {
            // Drains by repeated TryDequeue, so items enqueued while this runs may be removed too.
            while (!SendQueue.IsEmpty)
            {
                SendQueue.TryDequeue(out _);
            }
        }

        protected virtual void ProcessWrite()
        {
            // Takes at most one request per call, and RunWriteTask keeps calling it while the
            // queue is non-empty.
            if (!SendQueue.TryDequeue(out var message))
            {
                return;
            }

            SendMessage(message);
        }

        protected void SendMessage(TRequest message)
        {
            // A request whose CompletedEvent is already set is skipped and never written.
            if (message.CompletedEvent.IsSet)
            {
                return;
            }
            
            WriteMessage(message);

            if (!IsSequential)
            {
                return;
            }

            // Blocks the write thread with no timeout until the request completes, so only one
            // request is in flight at a time.
            message.CompletedEvent.Wait();
        }

        private void Initialize()
        {
            // A new token source for each run, because the previous one was cancelled by
            // PauseAsync.
            _cts = new CancellationTokenSource();

            _readTask = new Thread(RunReadTask);
            _writeTask = new Thread(RunWriteTask);

            // Resets the exit events before the threads start. Pause and Dispose then see only
            // this run's exit signals and not a leftover one.
            _writeThreadStateChangedEvent.Reset();
            _readThreadStateChangedEvent.Reset();

            // The watcher waits for both started events, resets them for the next Initialize, then
            // sets IsRunning; the events are manual-reset, so a thread that starts first still
            // leaves its signal set.
            Task.Run(() =>
                     {
                         _writeThreadStartedEvent.Wait();
                         _readThreadStartedEvent.Wait();

                         _writeThreadStartedEvent.Reset();
                         _readThreadStartedEvent.Reset();

                         IsRunning = true;
                     });

            _readTask.Start();
            _writeTask.Start();
        }

        private void RunWriteTask()
        {
            _writeThreadStartedEvent.Set();

            try
            {
                while (_cts?.IsCancellationRequested == false)
                {
                    while (SendQueue?.IsEmpty == false && _cts?.IsCancellationRequested == false)
                    {
                        ProcessWrite();
                    }

                    // The test "!= false" is true both when cancelled and when _cts is null, so
                    // either case ends the loop.
                    if (_cts?.IsCancellationRequested != false)
                    {
                        break;
                    }

                    // Wait(token) throws OperationCanceledException on cancel. The catch below
                    // ends the thread quietly then, as a pause or dispose is no error.
                    _sendQueueAddedEvent?.Wait(_cts.Token);
                    // If Send runs between Wait and this Reset, its signal is lost but its item is
                    // not: the inner loop checks IsEmpty before the next wait and writes it.
                    _sendQueueAddedEvent?.Reset();
                }
            }
            catch (OperationCanceledException) when (_cts?.IsCancellationRequested != false)
            {
            }
            catch (Exception)
            {
                // Any other failure, including one from SendFrame or ProcessWrite, ends the write
                // thread and is reported as UnexpectedError without detail.
                _communicationErrorController.OnNext(new CommunicationErrorEventArgs(CommunicationError.UnexpectedError));
            }

            // Reached on every exit path, so PauseAsync and Dispose can stop waiting.
            _writeThreadStateChangedEvent?.Set();
        }

        private void RunReadTask()
        {
            _readThreadStartedEvent.Set();

            try
            {
                while (_cts?.IsCancellationRequested == false)
                {
                    // Cancellation is checked only between calls, so a pause waits until the
                    // current ReadFrames returns; a null result is skipped.
                    var responseList = ReadFrames();

                    if (responseList is not null)
                    {
                        ProcessResponse(responseList);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception here, cancellation included, ends the read thread and is reported
                // as UnexpectedError.
                _communicationErrorController.OnNext(new CommunicationErrorEventArgs(CommunicationError.UnexpectedError));
            }

            _readThreadStateChangedEvent?.Set();
        }
    }

    /// <summary>
    /// Holds a single error code, raised on CommunicationErrorObs when a worker thread ends on an
    /// exception.
    /// </summary>
    public class CommunicationErrorEventArgs : EventArgs
    {
        public CommunicationError CommunicationError { get; }

        public CommunicationErrorEventArgs(CommunicationError communicationError)
        {
            CommunicationError = communicationError;
        }
    }
}
