using System;
using System.Globalization;
using System.IO;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol.Models;
using ImaticProtocol = Alrinia.Client.Modules.Communication.Imatic.Protocol;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    /// <summary>
    /// Manager for the protobuf Imatic link. Each request gets a new RequestId and is answered by
    /// the response carrying the same ResponseId; no answer within ResponseTimeout seconds gives
    /// null.
    /// </summary>
    public class ImaticProtobufCommunicationManager : ImaticCommunicationManager<ImaticRequest, ImaticProtocol.Response>
    {
        private int _lastRequestId;

        public ImaticProtobufCommunicationManager(Stream inputStream, Stream outputStream, bool isSequential = true, bool running = true, string debugTag = "PcM")
            : base(inputStream, outputStream, new ImaticProtobufFrameManager(), new ImaticProtobufProtocolInterpreter(), isSequential, running, debugTag)
        {
        }

        public static ImaticProtobufCommunicationManager Create(Stream inputStream, Stream outputStream, bool isSequential = true, bool running = true, string debugTag = "PcM")
        {
            return new ImaticProtobufCommunicationManager(inputStream, outputStream, isSequential, running, debugTag);
        }

        public override ImaticCommunicationManagerType Type => ImaticCommunicationManagerType.Protobuf;

        /// <summary>
        /// Bytes of file data put into one request when a file is written; the frame's 16-bit
        /// length field caps a whole request at 65535 bytes.
        /// </summary>
        public int MaxBatchSize { get; set; } = 512;

        public override async Task<ImaticProtocol.Response> SendAsync(ImaticRequest request, CancellationToken ct = default(CancellationToken))
        {
            var requestId = (uint)Interlocked.Increment(ref _lastRequestId);
            request.Request.RequestId = requestId;

            var received = new TaskCompletionSource<ImaticProtocol.Response>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (ResponseReceived.Where(r => r.ResponseId == requestId).Subscribe(r => received.TrySetResult(r)))
            {
                Send(request);
                try
                {
                    await Task.WhenAny(received.Task, Task.Delay(TimeSpan.FromSeconds(ResponseTimeout), ct));
                    ct.ThrowIfCancellationRequested();
                    return received.Task.IsCompleted ? received.Task.Result : null;
                }
                finally
                {
                    request.CompletedEvent.Set();
                }
            }
        }

        public Task<ImaticProtocol.Response> SendAsync(ImaticProtocol.Request request, CancellationToken ct = default(CancellationToken))
        {
            return SendAsync(new ImaticRequest(request), ct);
        }

        /// <summary>
        /// Sends on subscription and emits the response (null when none came).
        /// </summary>
        public IObservable<ImaticProtocol.Response> SendObservable(ImaticRequest request)
        {
            return Observable.FromAsync(ct => SendAsync(request, ct));
        }

        public override async Task<LoginResponse> LoginAsync(byte level, string password)
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                UserManagement = new ImaticProtocol.UserManagementRequest
                {
                    Login = new ImaticProtocol.UserLoginRequest { Level = level, Password = password ?? "" }
                }
            });

            var login = response?.UserManagement?.Login;
            if (login == null)
                return new LoginResponse(false);

            return new LoginResponse(login.Code == ImaticProtocol.UserLoginResponseCode.Success,
                login.Code == ImaticProtocol.UserLoginResponseCode.DynamicCodeRequired, login.DynamicCode);
        }

        public override async Task<bool> LogoutAsync()
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                UserManagement = new ImaticProtocol.UserManagementRequest { Logout = new ImaticProtocol.UserLogoutRequest() }
            });
            return response?.UserManagement?.Logout?.Success ?? false;
        }

        public override async Task<byte?> GetCurrentUserLevelAsync()
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                UserManagement = new ImaticProtocol.UserManagementRequest { Level = new ImaticProtocol.UserLevelRequest() }
            });
            var level = response?.UserManagement?.Level;
            return level == null ? null : (byte)level.Level;
        }

        /// <summary>
        /// The value is returned as text whatever its type (invariant culture); null on failure.
        /// </summary>
        public override async Task<string> ReadParameterAsync(byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                ReadDataObject = new ImaticProtocol.ReadDataObjectRequest { Slot = slot, Index = index, StructIndex = structIndex }
            }, cancellationToken);

            var read = response?.ReadDataObject;
            if (read == null || read.Code != ImaticProtocol.ReadDataObjectResponseCode.Success || read.Value == null)
                return null;

            switch (read.Value.DataCase)
            {
                case ImaticProtocol.DataObjectValue.DataOneofCase.String:
                    return read.Value.String;
                case ImaticProtocol.DataObjectValue.DataOneofCase.Number:
                    return read.Value.Number.ToString(CultureInfo.InvariantCulture);
                case ImaticProtocol.DataObjectValue.DataOneofCase.Bool:
                    return read.Value.Bool.ToString(CultureInfo.InvariantCulture);
                case ImaticProtocol.DataObjectValue.DataOneofCase.Float:
                    return read.Value.Float.ToString(CultureInfo.InvariantCulture);
                case ImaticProtocol.DataObjectValue.DataOneofCase.Bytes:
                    return BitConverter.ToString(read.Value.Bytes.ToByteArray()).Replace("-", "");
                default:
                    return null;
            }
        }

        public override async Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                WriteDataObject = new ImaticProtocol.WriteDataObjectRequest
                {
                    Slot = slot, Index = index, StructIndex = structIndex,
                    Value = new ImaticProtocol.DataObjectValue { String = value ?? "" }
                }
            }, cancellationToken);
            return response?.WriteDataObject?.Code == ImaticProtocol.WriteDataObjectResponseCode.Success;
        }

        public override async Task<bool> TorqueNormDriveAsync(byte direction)
        {
            var response = await SendAsync(new ImaticProtocol.Request
            {
                TorqueNormDrive = new ImaticProtocol.TorqueNormDriveRequest { Direction = direction }
            });
            return response?.TorqueNormDrive?.Success ?? false;
        }

        /// <summary>
        /// The protobuf protocol has no restart request.
        /// </summary>
        public override Task<bool> RestartActuatorAsync()
        {
            throw new NotSupportedException("The Imatic protobuf protocol has no restart request.");
        }
    }
}
