/*
 * Runs one protocol layer on its own worker: responses and requests are queued through
 * AddToReaderQueue and AddToWriterQueue, each enqueue signals an auto-reset event, and the worker
 * loop hands the head of each queue to the current state object. A timer elapse only sets a flag,
 * which makes the loop skip queue work and call the state's OnTimer instead. States drive the
 * protocol by peeking or dequeuing messages, switching themselves with ChangeState and passing
 * messages to neighbour layers through PutDown and PutUp. Stop ends the loop, discards both
 * queues, and detaches and closes the timer.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public class ProtocolLayer<TRequestMessage, TResponseMessage> : IMessageSinkDown<TRequestMessage>, IMessageSinkUp<TResponseMessage>, IProtocolContext<TRequestMessage, TResponseMessage>
    {
        private readonly IRunnableFactory _runnableFactory;
        private readonly IDeviceTimer _deviceTimer;
        private readonly SyncQueue<TResponseMessage> _readerQueue;
        private readonly SyncQueue<TRequestMessage> _writerQueue;
        /// <summary>
        /// Volatile because both flags are written from caller and timer threads but read by the
        /// worker loop.
        /// </summary>
        private volatile bool _stop;
        private volatile bool _onTimer;
        /// <summary>
        /// Auto-reset, so several Set calls before a wait collapse into a single wake; this is why
        /// the loop drains the reader queue in a do-while rather than once per signal.
        /// </summary>
        private readonly AutoResetEvent _messageEvent;
        private Task _protocolTask;
        protected IRunnable Runnable { get; private set; }
        public virtual string Name { get; set; }
		public virtual IMessageSinkDown<TRequestMessage> PreviousModul { get; set; }
		public virtual IMessageSinkUp<TResponseMessage> NextModul { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Chains to the named-queue constructor, then builds the initial state with this layer as
        /// its context; OnStart calls that state, so it must exist before Start.
        /// </summary>
        public ProtocolLayer(IMlStateInitilizer<TRequestMessage, TResponseMessage> mlStateInitilizer, IDeviceTimer deviceTimer, ExceptionContext exceptionContext = null, IRunnableFactory runnableFactory = null) : this("mlReader", "mlWriter", deviceTimer, exceptionContext, runnableFactory)
        {
            if (mlStateInitilizer == null)
            {
                throw new ArgumentNullException(nameof(mlStateInitilizer));
            }
            CurrenState = mlStateInitilizer.CreateInitState(this);
        }

        /// <summary>
        /// Runs on the timer's thread and only flags and wakes the loop, so the state's OnTimer
        /// always runs on the worker thread.
        /// </summary>
        private void ProtocolTimerOnElapsed(object sender, EventArgs eventArgs)
        {
            _logger.LogDebug("ProtocolTimerOnElapsed ...");
            SetTimer();
            _messageEvent.Set();
        }

        private readonly ILogger _logger = LoggerManager.GetLogger("ProtocolLayer");
		 
        public ProtocolLayer(string readerQueueName, string writerQueueName, IDeviceTimer deviceTimer, ExceptionContext exceptionContext = null, IRunnableFactory runnableFactory = null)
        {
	        _deviceTimer = deviceTimer;
	        _readerQueue = new SyncQueue<TResponseMessage> {Name = readerQueueName};
	        _writerQueue = new SyncQueue<TRequestMessage> {Name = writerQueueName};
	        _messageEvent = new AutoResetEvent(false);
            _runnableFactory = runnableFactory;
            _stop = false;
            ExceptionContext = exceptionContext;

            _deviceTimer.Elapsed += ProtocolTimerOnElapsed;
        }

        private void RunProtocol()
        {
            OnStart();
            while (!_stop)
            {
                if (!_messageEvent.WaitOne()) continue;

                // A pending timer preempts queue work. OnReaderQueue only peeks, so the state must
                // dequeue the message or the loop meets the same one again.
                if (!_stop && !_onTimer && _readerQueue.Any())
                {
                    // Process all messages in _readerQueue
                    do
                    {
                        OnReaderQueue();
                    } while (!_stop && !_onTimer && _readerQueue.Any());
                }
                // Only one writer message is dispatched per wake; any others wait for the next
                // signal.
                if (!_stop && !_onTimer && _writerQueue.Any())
                {
                    OnWriterQueue();
                }
                if (_onTimer && !_stop)
                {
                    OnTimerEvent();
                    // Re-signals so reader messages that were skipped while the timer was pending
                    // get processed without waiting for a new enqueue.
                    if (!_stop && _readerQueue.Any()) _messageEvent.Set();
                }
            }
            _logger.LogDebug(Name + " Exit RunProtocol()... Task-Id: " + Task.CurrentId);

            // Once the loop ends, undelivered messages in both queues are dropped.
            if (_writerQueue.Any()) _writerQueue.Clear();
            
            if (_readerQueue.Any()) _readerQueue.Clear();
            
            if (_stop)  OnStop();
            
        }

        private void OnStart()
        {
            CurrenState.OnStart();
        }

        private void OnStop()
        {
            _logger.LogDebug(Name + " => OnStop()");
            _deviceTimer.Elapsed -= ProtocolTimerOnElapsed;
            CurrenState.OnStop();
            _deviceTimer.Close();

            _logger.LogDebug(Name + " => OnStop() complete");
        }

        private void OnTimerEvent()
        {
            _logger.LogDebug($"{Name} -> OnTimerEvent {DateTime.Now}");
            _onTimer = false;
            CurrenState.OnTimer();
        }

        public virtual void AddToWriterQueue(TRequestMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // After Stop, messages are silently dropped; only a null message throws.
            if (_stop) return;
            _writerQueue.Enqueue(message);
            _messageEvent.Set();
        }

        public virtual void AddToReaderQueue(TResponseMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            if (_stop) return;
            _readerQueue.Enqueue(message);
            _messageEvent.Set();
        }

        /// <summary>
        /// With a factory the created runnable owns the worker; otherwise a pool task is kept so
        /// Stop can wait on it.
        /// </summary>
        public virtual void Start()
        {
            _logger.LogDebug(Name + "StartAsync()");
            _stop = false;
            if (_runnableFactory != null)
            {
                Runnable = _runnableFactory.Create();
                Runnable.Run(RunProtocolAndCatch);
            }
            else
            {
                _protocolTask = Task.Run(() => { RunProtocolAndCatch(); });
            }
        }

        /// <summary>
        /// Logs the exception with any inner message, posts it to the exception context, then
        /// rethrows, so the worker itself still ends faulted.
        /// </summary>
        private void RunProtocolAndCatch()
        {
            try
            {
                RunProtocol();
            }
            catch (Exception e)
            {
                var msg = e.Message;
                if (e.InnerException != null && e.InnerException.Message != null)
                    msg += "/ Inner: " + e.InnerException.Message;
                _logger.LogDebug(Name + "Exception in RunProtocol(): Task-Id: " + Task.CurrentId + " Message: " + msg);
                PostToExceptionContext(e);
                throw;
            }
        }

        private void PostToExceptionContext(Exception exception)
        {
            if (ExceptionContext?.SynchronizationContext == null) return;
            // Throwing inside the posted callback makes the failure surface on that context's
            // thread rather than being lost with the worker.
            ExceptionContext.SynchronizationContext.Post(state => { throw exception; }, null);
        }

        private ExceptionContext ExceptionContext { get; }

        /// <summary>
        /// Order matters: setting the flag and stopping the timer first, then signalling, lets a
        /// blocked WaitOne return and the loop see _stop and exit.
        /// </summary>
        public virtual void Stop()
        {
            _logger.LogDebug(Name + "StopAsync()");
            _stop = true;
            StopTimer();
            _messageEvent.Set();

            if (Runnable != null)
            {
                Runnable.Stop();
            }
            else
            {
                //Wait 10 sec for if RunProtocol wait for a device message with Timeout
                var result = _protocolTask.Wait(10000);
                _logger.LogInfo($"Module {Name} stopped / result <{result}>");
            }
        }

        /// <summary>
        /// Requests travel down by landing in PreviousModul's writer queue; PutUp sends responses
        /// to NextModul's reader queue.
        /// </summary>
        public void PutDown(TRequestMessage message)
        {
            //If stop then don't put any messages
            if (_stop) return;
            PreviousModul.AddToWriterQueue(message);
        }

	    public void PutUp(TResponseMessage message)
	    {
			//If stop then don't put any messages
			if (_stop) return;
			NextModul.AddToReaderQueue(message);
	    }

	    public TResponseMessage ReadReaderQueue()
        {
            return _readerQueue.Dequeue();
        }
       
        public TRequestMessage ReadWriterQueue()
        {
           return _writerQueue.Dequeue();
        }

        public TResponseMessage PeekReaderQueue()
        {
            return _readerQueue.Peek();
        }

        public TRequestMessage PeekWriterQueue()
        {
            return _writerQueue.Peek();
        }

        /// <summary>
        /// The timer takes the layer's name only the first time, when it has none yet.
        /// </summary>
        public void StartTimer(int msec)
        {
            if (string.IsNullOrEmpty(_deviceTimer.Name))
            {
                _deviceTimer.Name = Name;
            }
            _logger.LogDebug($"StartTimer {Name}");
            _deviceTimer.StartTimer(msec);
        }

        protected IProtocolLayerState<TRequestMessage, TResponseMessage> CurrenState { get; set; }
       
        private void SetTimer()
        {
            _onTimer = true;
        }

        public void StopTimer()
        {
            _logger.LogDebug($"StopTimer {Name}");
            // Clearing the flag also drops an elapse that was flagged but not yet handled by the
            // loop.
            _onTimer = false;
            _deviceTimer.StopTimer();
        }

        protected virtual void OnReaderQueue()
        {
            var message = PeekReaderQueue();
            CurrenState.OnReaderQueue(message);
        }

        public bool IsWriterQueueEmpty => !_writerQueue.Any();

        public bool IsReaderQueueEmpty => !_readerQueue.Any();

        private void OnWriterQueue()
        {
            var message = PeekWriterQueue();
            CurrenState.OnWriterQueue(message);
        }
   
        /// <summary>
        /// Only swaps the reference without calling any hook on either state; the new state
        /// receives the next dispatched message or timer event.
        /// </summary>
        public void ChangeState(IProtocolLayerState<TRequestMessage, TResponseMessage> state)
        {
            if (state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }
            var current = CurrenState != null? CurrenState.Name : "";

            _logger.LogDebug($"Change state from {current} to {state.Name}");
            CurrenState = state;
        }

        public void ClearQueues()
        {
            ClearReaderQueue();
            ClearWriterQueue();
        }
        public virtual void ClearReaderQueue()
        {
	        _readerQueue.Clear();
        }

        public virtual void ClearWriterQueue()
        {
	        _writerQueue.Clear();
		}


        public object SharedObject { get; set; }

    }
}
