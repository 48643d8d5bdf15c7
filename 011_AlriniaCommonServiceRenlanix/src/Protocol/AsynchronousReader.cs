/*
 * Runs a background worker that waits on an auto-reset event and, each time it is woken, either
 * clears the communication interface's input stream or does a blocking read of the requested byte
 * count, then raises ReadCompleted with the result. Start launches the worker, so ReadAsync and
 * ClearReaderInput only signal it after that. Stop sets a flag and wakes the worker so it exits.
 * Callers and the worker share volatile flags: _isReading makes new reads be ignored while one
 * runs, and _clearReaderInput turns a cycle into a clear that reports empty RawData.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;

namespace Alrinia.Common.Service.Renlanix.Protocol
{

    public class AsynchronousReader 
    {
        private readonly ICommProtocolInterface _commInterface;
        private readonly IRunnableFactory _runnableFactory;
		private volatile bool _stop;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne, and several Sets before the worker waits
        /// collapse into a single wakeup.
        /// </summary>
        private readonly AutoResetEvent _readEvent;
        private volatile bool _clearReaderInput;
        private volatile bool _isReading;
        private IRunnable _runnable;

        public event EventHandler<RawDataEventArgs> ReadCompleted;

        public AsynchronousReader(ICommProtocolInterface commInterface)
        {
            _commInterface = commInterface;
            _readEvent = new AutoResetEvent(false);
            _runnable = null;
        }

        public AsynchronousReader(ICommProtocolInterface commInterface, IRunnableFactory runnableFactory)
            : this(commInterface)
        {
            _runnableFactory = runnableFactory;
        } 

		/// <summary>
		/// ReadAsync writes this before signaling, and the worker reads it when it wakes.
		/// </summary>
		private int BytesToRead { get; set; }		

        public void Start()
        {
			_stop = false;
            _clearReaderInput = false;
            // Drops any signal left from earlier calls so the new worker does not start with a
            // stale read.
            _readEvent.Reset();
            Run();
        }
		
		public void Stop()
		{
			_stop = true;
            _readEvent.Set();
		}

        private void Run()
        {
            if (_runnableFactory != null)
            {
                // When a factory is given, the worker runs through the created runnable instead of
                // a long-running task.
                _runnable = _runnableFactory.Create();
                _runnable.Run(RunWorker);
                return;
            }
            var task = new Task(RunWorker, TaskCreationOptions.LongRunning);
            task.Start();
        }

        private void RunWorker()
        {
            while (!_stop)
            {
                _readEvent.WaitOne(); // thread stops and waits here for the next event
                // Stop signals the event to wake the worker, so this check lets it exit without
                // reading.
                if (_stop) return;

                if (_clearReaderInput)
                {
                    try
                    {
                        _commInterface.ClearInputStream();
                    }
                    catch (Exception)
                    {
                    }

                    _clearReaderInput = false;
                    var eventResult = new RawData();

                    InvokeReadCompleted(new RawDataEventArgs { RawData = eventResult });                    
                }
                else
                {                    
                    _isReading = true;

                    var bytesRead = new RawData();
                    try
                    {
                        // Blocks until the read finishes; any exception leaves bytesRead as empty
                        // RawData.
                        var result = _commInterface.ReadAsync(BytesToRead, 0);
                        result.Wait();
                        bytesRead = result.Result;
                    }
                    catch (Exception)
                    {
                    }

                    _isReading = false;

                    // A ClearReaderInput call made during the read sets this flag, so the data
                    // just read is discarded and an empty result is reported.
                    if (_clearReaderInput)
                    {
                        try
                        {
                            _commInterface.ClearInputStream();
                        }
                        catch (Exception)
                        {
                        }       
                
                        _clearReaderInput = false;
                        bytesRead = new RawData();                        
                    }

                    if (bytesRead.Data != null)
                    {
                        IoUtils.ByteArrayToHexString(bytesRead.Data);
                    }

                    InvokeReadCompleted(new RawDataEventArgs { RawData = bytesRead });
                }
            }
        }

        public void ReadAsync(int size) 
        {
            // A request made while a read is running is ignored, not queued.
            if (_isReading) return;

            _clearReaderInput = false;
            BytesToRead = size;                                                                                       
            _readEvent.Set();  
        }

        protected virtual void InvokeReadCompleted(RawDataEventArgs e)
        {
            var handler = ReadCompleted;
            handler?.Invoke(this, e);
        }

        public bool ClearReaderInput()
        {
            _clearReaderInput = true;

            // During a read the worker does the clear after the read ends, and false reports that
            // it was deferred.
            if (_isReading) return false; 
            try
            {
                _commInterface.ClearInputStream();
            }
            catch (Exception)
            {
            }

            // Wakes the worker, which clears again and reports an empty result through
            // ReadCompleted.
            _readEvent.Set();

            return true;
        }
    }
}
