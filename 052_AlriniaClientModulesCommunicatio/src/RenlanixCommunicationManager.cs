using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix
{
    /// <summary>
    /// Renlanix services of a connected actuator.
    /// </summary>
    public interface IRenlanixCommunicationManager : IDisposable
    {
        IObservable<Response> ResponseReceived { get; }

        IObservable<RequestedResponse> RequestedResponseReceived { get; }

        Task<Response> SendAsync(Request request, CancellationToken ct = default);

        Task<ResponseReadDataObject> ReadDataObjectAsync(RequestReadDataObject request);

        Task<ResponseWriteDataObject> WriteDataObjectAsync(RequestWriteDataObject request);

        Response WriteCommandParameter(string identifier);

        Task<ResponseStartMonitoring> StartMonitoringAsync(RequestStartMonitoring request);

        Task<ResponseStopMonitoring> StopMonitoringAsync(RequestStopMonitoring request);

        Task<ResponseLocalSimulation> WriteLocalSimulationAsync(RequestLocalSimulation request);

        Task<ResponseGlobalSimulation> WriteGlobalSimulationAsync(RequestGlobalSimulation request);

        Task<ResponseUserLevel> GetUserLevelAsync(RequestGetUserLevel request);

        Task<ResponseUserLevel> SetUserLevelAsync(RequestSetUserLevel request);

        Task<ResponseUserLevel> ResetUserLevelAsync(RequestResetUserLevel request);

        Task<ResponseUserLevel> ChangeUserLevelPasswordAsync(RequestChangeUserLevelPassword request);

        Task<ResponseObexFtp> WriteObexFtpAsync(RequestObexFtp request);

        Task<Response> CopyDownloadAsync(RequestCopyDownload request);

        Task<Response> ResetActuatorAsync(RequestResetActuator request);
    }

    /// <summary>
    /// Sends Renlanix service telegrams over the device streams: the interpreter encodes a request
    /// (handle in byte 0), the frame manager wraps it, and the reply whose handle matches is the
    /// answer. A pending reply with that handle restarts the wait.
    /// </summary>
    public abstract partial class RenlanixCommunicationManager : SerialCommunicationManager<Request, Response>, IRenlanixCommunicationManager, IActuatorService
    {
        private readonly Subject<RequestedResponse> _requestedResponseController = new Subject<RequestedResponse>();

        protected RenlanixCommunicationManager(Stream inputStream, Stream outputStream, ServiceInterfaceInterpreter interpreter,
            bool running = true, string debugTag = "RcM")
            : base(inputStream, outputStream, new RenlanixFrameManager(), new InterpreterAdapter(interpreter), true, running, debugTag)
        {
        }

        /// <summary>
        /// Every answered request together with its response (null on timeout).
        /// </summary>
        public IObservable<RequestedResponse> RequestedResponseReceived => _requestedResponseController.AsObservable();

        /// <summary>
        /// Sends the request when subscribed and emits every answer to it (the file services of the
        /// base part send through this): pending answers, then the answer, or for a file transfer
        /// each chunk until the one that completes it. No answer within the response timeout emits
        /// null and ends the sequence, as SendAsync returns null then.
        /// </summary>
        public IObservable<Response> SendObservable(Request request) =>
            Observable.Create<Response>(observer =>
            {
                var timeout = request.PreferredResponseTimeout > 0
                    ? TimeSpan.FromMilliseconds(request.PreferredResponseTimeout)
                    : TimeSpan.FromSeconds(ResponseTimeout);
                bool written = false;
                var writeSub = WriteInfo.Where(x => ReferenceEquals(x.Request, request)).Subscribe(_ => written = true);
                var responseSub = ResponseReceived
                    .Where(r => written && r.ResponseId == (request.CommandId & 0xFF))
                    .Timeout(timeout)
                    .Subscribe(r =>
                        {
                            observer.OnNext(r);
                            if (IsLastAnswer(r))
                            {
                                request.CompletedEvent.Set();
                                _requestedResponseController.OnNext(new RequestedResponse(request, r));
                                observer.OnCompleted();
                            }
                        },
                        ex =>
                        {
                            request.CompletedEvent.Set();
                            if (ex is TimeoutException)
                            {
                                _requestedResponseController.OnNext(new RequestedResponse(request, null));
                                observer.OnNext(null);
                                observer.OnCompleted();
                            }
                            else
                            {
                                observer.OnError(ex);
                            }
                        });

                Send(request);
                // The sender waits for CompletedEvent before the next request goes out, so it is
                // also set when the subscriber leaves early.
                return new System.Reactive.Disposables.CompositeDisposable(writeSub, responseSub,
                    System.Reactive.Disposables.Disposable.Create(() => request.CompletedEvent.Set()));
            });

        private static bool IsLastAnswer(Response response)
        {
            if (response is ResponsePending || response is ResponseNewPending || response.IsPending)
            {
                return false;
            }

            return !(response is ResponseChunkOfData chunk && chunk.Info?.InfoFtp != null && !chunk.Info.InfoFtp.IsCompleted);
        }

        public override async Task<Response> SendAsync(Request request, CancellationToken ct = default)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));

            // The request gets its handle while it is encoded on the write thread, so the handle
            // is read when a reply arrives, not now.
            var timeout = request.PreferredResponseTimeout > 0
                ? TimeSpan.FromMilliseconds(request.PreferredResponseTimeout)
                : TimeSpan.FromSeconds(ResponseTimeout);

            var answered = new SemaphoreSlim(0);
            Response answer = null;
            bool written = false;

            using var writeSub = WriteInfo.Where(x => ReferenceEquals(x.Request, request)).Subscribe(_ => written = true);
            using var sub = ResponseReceived
                .Where(r => written && r.ResponseId == (request.CommandId & 0xFF))
                .Subscribe(r =>
                {
                    answer = r;
                    answered.Release();
                });

            Send(request);

            try
            {
                while (true)
                {
                    using var linked = CancellationTokenSource.CreateLinkedTokenSource(ct, request.CancellationToken);
                    if (!await answered.WaitAsync(timeout, linked.Token).ConfigureAwait(false))
                    {
                        answer = null;
                        break;
                    }
                    if (answer is ResponsePending || answer is ResponseNewPending || answer?.IsPending == true)
                    {
                        continue;
                    }
                    break;
                }
            }
            catch (OperationCanceledException)
            {
                answer = null;
            }
            finally
            {
                request.CompletedEvent.Set();
            }

            _requestedResponseController.OnNext(new RequestedResponse(request, answer));
            return answer;
        }

        public async Task<ResponseReadDataObject> ReadDataObjectAsync(RequestReadDataObject request)
            => await SendAsync(request) as ResponseReadDataObject;

        public async Task<ResponseWriteDataObject> WriteDataObjectAsync(RequestWriteDataObject request)
            => await SendAsync(request) as ResponseWriteDataObject;

        /// <summary>
        /// A command parameter is triggered by writing 1 to it; the call waits for the reply.
        /// </summary>
        public Response WriteCommandParameter(string identifier)
            => SendAsync(new RequestWriteDataObject(identifier, new byte[] { 1 })).GetAwaiter().GetResult();

        public async Task<ResponseStartMonitoring> StartMonitoringAsync(RequestStartMonitoring request)
            => await SendAsync(request) as ResponseStartMonitoring;

        public async Task<ResponseStopMonitoring> StopMonitoringAsync(RequestStopMonitoring request)
            => await SendAsync(request) as ResponseStopMonitoring;

        public async Task<ResponseLocalSimulation> WriteLocalSimulationAsync(RequestLocalSimulation request)
            => await SendAsync(request) as ResponseLocalSimulation;

        public async Task<ResponseGlobalSimulation> WriteGlobalSimulationAsync(RequestGlobalSimulation request)
            => await SendAsync(request) as ResponseGlobalSimulation;

        public async Task<ResponseUserLevel> GetUserLevelAsync(RequestGetUserLevel request)
            => await SendAsync(request) as ResponseUserLevel;

        public async Task<ResponseUserLevel> SetUserLevelAsync(RequestSetUserLevel request)
            => await SendAsync(request) as ResponseUserLevel;

        public async Task<ResponseUserLevel> ResetUserLevelAsync(RequestResetUserLevel request)
            => await SendAsync(request) as ResponseUserLevel;

        public async Task<ResponseUserLevel> ChangeUserLevelPasswordAsync(RequestChangeUserLevelPassword request)
            => await SendAsync(request) as ResponseUserLevel;

        public async Task<ResponseObexFtp> WriteObexFtpAsync(RequestObexFtp request)
            => await SendAsync(request) as ResponseObexFtp;

        public Task<Response> CopyDownloadAsync(RequestCopyDownload request) => SendAsync(request);

        public Task<Response> ResetActuatorAsync(RequestResetActuator request) => SendAsync(request);

        public override void Dispose()
        {
            base.Dispose();
            _requestedResponseController.OnCompleted();
        }

        /// <summary>
        /// Lets a service-interface interpreter serve as the protocol interpreter of the base class.
        /// </summary>
        private sealed class InterpreterAdapter : IProtocolInterpreter<Request, Response>
        {
            private readonly ServiceInterfaceInterpreter _interpreter;

            public InterpreterAdapter(ServiceInterfaceInterpreter interpreter)
            {
                _interpreter = interpreter ?? throw new ArgumentNullException(nameof(interpreter));
            }

            public byte[] Encode(Request request) => _interpreter.Encode(request);

            public Response Decode(byte[] data) => _interpreter.Decode(data);
        }
    }

    /// <summary>
    /// Manager for devices speaking service interface V1 (binary telegrams).
    /// </summary>
    public class RenlanixCommunicationManagerV1 : RenlanixCommunicationManager
    {
        public RenlanixCommunicationManagerV1(Stream inputStream, Stream outputStream, bool running = true)
            : base(inputStream, outputStream, new ServiceInterfaceV1Interpreter(), running, "RcM1")
        {
        }
    }

    /// <summary>
    /// Manager for devices speaking service interface V2 (protobuf payloads).
    /// </summary>
    public class RenlanixCommunicationManagerV2 : RenlanixCommunicationManager
    {
        public RenlanixCommunicationManagerV2(Stream inputStream, Stream outputStream, bool running = true)
            : base(inputStream, outputStream, new ServiceInterfaceV2Interpreter(), running, "RcM2")
        {
        }
    }
}
