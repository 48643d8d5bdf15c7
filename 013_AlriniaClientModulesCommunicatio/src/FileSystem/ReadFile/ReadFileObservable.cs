/*
 * Wraps a file read from the actuator as an observable of ReadFileContext values, one per received
 * chunk. Subscribing sends a RequestReadFile, drops pending responses, and turns each chunk into
 * progress, data and status while checking that chunk indices arrive in order.
 * Publish().RefCount() shares one request among concurrent subscribers. When the last one
 * unsubscribes before completion, or the token is found cancelled while a chunk is handled, a
 * RequestAbortFile is written for that command.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using System;
using System.IO;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem.ReadFile
{
    public class ReadFileObservable : IObservable<ReadFileContext>
    {
        private readonly string _path;
        private readonly IActuatorService _actuatorService;
        private CancellationToken _cancelToken;
        private readonly IObservable<ReadFileContext> _observable;

        /// <summary>
        /// Taken from the header chunk and reported only in the final, completed context.
        /// </summary>
        private uint _attributes;
        private DateTime _lastModified;
        private uint _progressMax;
        private uint _progressCount;
        private bool _completed;
        /// <summary>
        /// Starts at -1 so that the first chunk must carry index 0.
        /// </summary>
        private int _lastChunkIndex = -1;
        private RequestReadFile _request;
        /// <summary>
        /// Once set, chunk-order checks are skipped and no further abort is written.
        /// </summary>
        private bool _isCanceled;

        public ReadFileObservable(string path, IActuatorService actuatorService, CancellationToken token)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (actuatorService == null)
            {
                throw new ArgumentNullException(nameof(actuatorService));
            }

            _path = path;
            _actuatorService = actuatorService;
            _cancelToken = token;
            _observable = Create();
        }

        public IDisposable Subscribe(IObserver<ReadFileContext> observer)
        {
            return _observable.Subscribe(observer);
        }

        private IObservable<ReadFileContext> Create()
        {
            return Observable.Create<ReadFileContext>(observer =>
                {
                    // Runs on each new connection of the shared stream, so progress and order
                    // tracking start over for every fresh request.
                    Reset();
                    var request = new RequestReadFile(_path);
                    _request = request;
                    var disposable = _actuatorService.SendObservable(request)
                        .Where(x => x == null || !x.IsPending)
                        .Select(ConvertToReadFileContext)
                        .Subscribe(observer);

                    // Disposing the subscription also runs HandleCancel, which aborts the read on
                    // the device unless it already completed or was cancelled.
                    return new CompositeDisposable(
                        disposable,
                        Disposable.Create(() => HandleCancel(request)));
                })
                .Publish()
                .RefCount();
        }

        private void HandleCancel(RequestReadFile request)
        {
            if (_completed)
            {
                return;
            }
            if (_isCanceled)
            {
                return;
            }
            // An IOException from writing the abort is swallowed, so disposing a subscription does
            // not throw.
            try
            {
                _actuatorService.WriteMessage(new RequestAbortFile
                {
                    CommandId = request.CommandId
                });
            }
            catch (IOException)
            {
                // ignored
            }
        }

        private void Reset()
        {
            _progressCount = 0;
            _progressMax = 0;
            _completed = false;
            _lastChunkIndex = -1;
        }

        private ReadFileContext ConvertToReadFileContext(Response response)
        {

            if (response == null)
            {
                throw new TimeoutException();
            }

            var responseChunk = (ResponseChunkOfData)response;
            var infoFtp = responseChunk.Info.InfoFtp;

            var data = new byte[0];

            if (infoFtp.IsHeaderInfo)
            {
                _progressMax = infoFtp.PacketCount;
                _attributes = infoFtp.DirectoryItem?.Attributes ?? 0;
                _lastModified = infoFtp.DirectoryItem?.LastModified ?? DateTime.MinValue;
            }

            // Indices must step by one from the last seen chunk; a gap or repeat raises
            // InvalidDataException, which ends the stream with an error.
            if ((_lastChunkIndex + 1 != infoFtp.PacketIdx) && !_isCanceled)
            {
                throw new InvalidDataException();
            }

            _lastChunkIndex = Convert.ToInt32(infoFtp.PacketIdx);


            // Chunks without data leave the progress count unchanged and return an empty array.
            if (infoFtp.Data?.Length > 0)
            {
                _progressCount = infoFtp.PacketIdx;
                data = infoFtp.Data;
            }

            // Example: a header with PacketCount 10 and a data chunk with PacketIdx 4 give 0.4;
            // with no header count the progress is 1.
            var progress = _progressMax > 0 ? _progressCount / (double)_progressMax : 1;
            var statusCode = (StatusCode)infoFtp.StatusCode;
            _completed = infoFtp.IsCompleted;
            // Cancellation is only noticed when a chunk arrives; the abort is sent once, and the
            // stream keeps delivering whatever the device still sends.
            if (!_isCanceled && _request != null && _cancelToken.IsCancellationRequested)
            {
                _actuatorService.WriteMessage(new RequestAbortFile()
                {
                    CommandId = _request.CommandId,
                });
                _isCanceled = true;
            }
            if (infoFtp.IsCompleted)
            {
                return new ReadFileContext(progress, data, infoFtp.IsCompleted, statusCode, _path, _attributes, _lastModified);
            }
            return new ReadFileContext(progress, data, infoFtp.IsCompleted, statusCode);
        }
    }
}
