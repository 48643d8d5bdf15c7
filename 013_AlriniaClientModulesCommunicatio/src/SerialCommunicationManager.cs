/*
 * Carries requests and responses over a pair of byte streams. Writing encodes a request with the
 * protocol interpreter, packs the result into a frame and writes it under a lock. Reading is split
 * across two threads: the base read thread copies chunks of up to 4096 bytes from the input stream
 * and queues them through ProcessResponse, and a decode thread started by the constructor drains
 * that queue, unpacks frames and decodes each one into a response for ResponseReceived. The decode
 * thread has its own token source, so pausing the base threads leaves it waiting, and only Dispose
 * stops it. Raw written and read bytes are also republished on SentInfo and ReadInfo.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    public abstract class SerialCommunicationManager<TRequest, TResponse> : CommunicationManagerBase<TRequest, TResponse, byte[]> where TRequest : ICommunicationRequest
    {
        protected readonly IFrameManager FrameManager;
        protected readonly IProtocolInterpreter<TRequest, TResponse> ProtocolInterpreter;
        protected readonly Stream _inputStream;
        protected readonly Stream _outputStream;
        private Thread _processReadDataTask;
        private volatile bool _isDisposing;
        private volatile bool _isDisposed;

        /// <summary>
        /// Each access builds a new chain that delivers frames on the task pool, so subscribers do
        /// not run on the writing or reading thread.
        /// </summary>
        public IObservable<byte[]> SentInfo => _sentController.ObserveOn(TaskPoolScheduler.Default).AsObservable();

        public IObservable<byte[]> ReadInfo => _readController.ObserveOn(TaskPoolScheduler.Default).AsObservable();

        /// <summary>
        /// Serialises encode, pack and write, because WriteMessage is public and can run on any
        /// thread alongside the write thread.
        /// </summary>
        private readonly object _writeSync = new object();
        /// <summary>
        /// Separate from the base class's token source and cancelled only in Dispose.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly ConcurrentQueue<byte[]> _dataQueue = new ConcurrentQueue<byte[]>();
        private ManualResetEventSlim _dataQueueAddedEvent = new ManualResetEventSlim();
        private readonly Subject<byte[]> _sentController = new Subject<byte[]>();
        private readonly Subject<byte[]> _readController = new Subject<byte[]>();
        
        protected SerialCommunicationManager(Stream inputStream, Stream outputStream, IFrameManager frameManager, IProtocolInterpreter<TRequest, TResponse> protocolInterpreter, bool isSequential = true, bool running = true,
                                             string debugTag = "ScM") : base(isSequential, running, debugTag)
        {
            // Derived field initializers run before the base constructor, but these assignments
            // run after it, so with running true the base read thread may already be calling
            // ReadFrames while the streams are still null.
            _inputStream = inputStream ?? throw new ArgumentNullException(nameof(inputStream));
            _outputStream = outputStream ?? throw new ArgumentNullException(nameof(outputStream));

            if (!_inputStream.CanRead)
            {
                throw new InvalidOperationException("_inputStream.CanRead false!");
            }

            if (!_outputStream.CanWrite)
            {
                throw new InvalidOperationException("_outputStream.CanWrite false!");
            }

            FrameManager = frameManager ?? throw new ArgumentNullException(nameof(frameManager));
            ProtocolInterpreter = protocolInterpreter ?? throw new ArgumentNullException(nameof(protocolInterpreter));

            // Starts regardless of the running flag and waits on the data queue.
            _processReadDataTask = new Thread(ProcessReadBytes);
            _processReadDataTask.Start();
        }

        public override byte[] ReadFrames()
        {
            // Covers the window before the constructor assigns the stream; returning null makes
            // the read loop try again.
            if (_inputStream is null)
            {
                return null;
            }

            var readData = new byte[4096];
            // A return of 0 at end of stream yields null; when 17 bytes are read, the buffer is
            // trimmed to a 17-element array before it is published.
            var readCount = _inputStream.Read(readData, 0, readData.Length);

            if (readCount > 0)
            {
                Array.Resize(ref readData, readCount);
                _readController.OnNext(readData);
                return readData;
            }

            return null;
        }

        public override void Dispose()
        {
            if (_isDisposing || IsDisposed)
            {
                return;
            }

            _isDisposing = true;

            // Base disposal runs first, so the read and write threads stop before the decode
            // thread is cancelled and woken.
            base.Dispose();

            if (_cts?.IsCancellationRequested == false)
            {
                _cts?.Cancel();
            }

            // Wakes the decode thread if it is blocked in Wait, so it observes cancellation.
            _dataQueueAddedEvent?.Set();
            _dataQueueAddedEvent?.Dispose();
            _dataQueueAddedEvent = null;

            _processReadDataTask = null;

            _cts?.Dispose();
            _cts = null;

            _isDisposing = false;
            _isDisposed = true;
        }

        protected override void SendFrame(TRequest message)
        {
            lock (_writeSync)
            {
                var dataNoFrame = ProtocolInterpreter.Encode(message);
                var frame = FrameManager.Pack(dataNoFrame);

                Log.Verbose($"{DebugTag} - => Write {message.GetType().Name} - {message}");
                Log.Verbose($"{DebugTag} - Write {frame.Length} Bytes: {BitConverter.ToString(frame)}");

                // SentInfo subscribers receive the packed frame only after the write returns
                // without error.
                _outputStream.Write(frame, 0, frame.Length);

                _sentController.OnNext(frame);
            }
        }

        protected override void ProcessResponse(byte[] response)
        {
            // Runs on the base read thread; decoding is left to the decode thread so reading can
            // continue while frames are processed.
            Log.Verbose($"{DebugTag} - Add response to Queue " + BitConverter.ToString(response));

            _dataQueue.Enqueue(response);
            _dataQueueAddedEvent?.Set();
        }

        private void ProcessReadBytes()
        {
            try
            {
                while (_cts?.IsCancellationRequested == false)
                {
                    // Empties the queue before waiting again, checking cancellation between
                    // chunks.
                    while (_dataQueue?.IsEmpty == false && _cts?.IsCancellationRequested == false)
                    {
                        if (_dataQueue.TryDequeue(out var data))
                        {
                            ProcessReadData(data);
                        }
                    }

                    if (_cts?.IsCancellationRequested != false)
                    {
                        break;
                    }

                    // Blocks until ProcessResponse or Dispose sets the event; cancellation during
                    // the wait throws and ends the thread through the catch below, which only
                    // logs.
                    _dataQueueAddedEvent?.Wait(_cts.Token);
                    _dataQueueAddedEvent?.Reset();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                Log.Verbose($"{DebugTag} {ex}");
            }
        }

        private void ProcessReadData(byte[] data)
        {
            try
            {
                // An exception from unpacking or decoding is logged and drops the remaining frames
                // of this chunk, while the decode thread keeps running.
                var frames = FrameManager.Unpack(data);

                foreach (byte[] frame in frames)
                {
                    Log.Verbose($"{DebugTag} - Process Frame: " + BitConverter.ToString(frame));

                    var response = ProtocolInterpreter.Decode(frame);

                    // Frames that decode to null produce no notification.
                    if (response is not null)
                    {
                        Log.Verbose($"{DebugTag} - Process Response - {response.GetType().Name} - {response}");
                        MessageReceivedController.OnNext(response);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                Log.Verbose($"{DebugTag} {ex}");
            }
        }
    }
}
