using System;
using System.Globalization;
using System.IO;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    /// <summary>
    /// Manager for the legacy (terminal/binary) Imatic link. One request is in flight at a time;
    /// its reply is read by the rules of the request (LegacyProtocolInterpreter) and the wait ends
    /// when the request's PreferredTimeout (else ResponseTimeout seconds) passes without new bytes.
    /// The last ping tells the operator mode and the device type.
    /// </summary>
    public partial class ImaticLegacyCommunicationManager : ImaticCommunicationManager<Request, Response>
    {
        private readonly LegacyProtocolInterpreter _interpreter;
        private readonly bool _disposeStreams;

        private ImaticLegacyCommunicationManager(Stream inputStream, Stream outputStream, LegacyProtocolInterpreter interpreter,
            bool synchronizedAccess, bool disposeStreams, string debugTag)
            : base(inputStream, outputStream, new LegacyFrameManager(), interpreter, synchronizedAccess, true, debugTag)
        {
            _interpreter = interpreter;
            _disposeStreams = disposeStreams;
        }

        /// <summary>
        /// responseParsingEnabled false leaves replies unread (raw bytes only through ReadObs);
        /// synchronizedAccess sends one request at a time.
        /// </summary>
        public static ImaticLegacyCommunicationManager Create(Stream inputStream, Stream outputStream,
            bool responseParsingEnabled = true, bool synchronizedAccess = true, string debugTag = "LCM")
        {
            return new ImaticLegacyCommunicationManager(inputStream, outputStream,
                new LegacyProtocolInterpreter(responseParsingEnabled, false), synchronizedAccess, false, debugTag);
        }

        /// <summary>
        /// receiveOnlyWhileWaitingQuery drops bytes that arrive while no request waits;
        /// disposeStreams completes the ReadObs and WriteObs byte streams when the manager is
        /// disposed (the device streams themselves stay open for the next user).
        /// </summary>
        public static ImaticLegacyCommunicationManager Create(Stream inputStream, Stream outputStream,
            bool receiveOnlyWhileWaitingQuery, bool disposeStreams)
        {
            return new ImaticLegacyCommunicationManager(inputStream, outputStream,
                new LegacyProtocolInterpreter(true, receiveOnlyWhileWaitingQuery), true, disposeStreams, "LCM");
        }

        public override ImaticCommunicationManagerType Type => ImaticCommunicationManagerType.Legacy;

        public ImaticOperatorMode OperatorMode
        {
            get => _interpreter.OperatorMode;
            private set => _interpreter.OperatorMode = value;
        }

        public ImaticDeviceType DeviceType { get; private set; } = ImaticDeviceType.Undefined;

        public override async Task<Response> SendAsync(Request request, CancellationToken ct = default(CancellationToken))
        {
            var timeout = request.PreferredTimeout ?? TimeSpan.FromSeconds(ResponseTimeout);
            var received = new TaskCompletionSource<Response>(TaskCreationOptions.RunContinuationsAsynchronously);
            long lastActivity = Environment.TickCount64;

            using (ResponseReceived.Subscribe(r => received.TrySetResult(r)))
            using (ReadInfo.Subscribe(_ => Interlocked.Exchange(ref lastActivity, Environment.TickCount64)))
            {
                Send(request);
                try
                {
                    while (!received.Task.IsCompleted)
                    {
                        var idle = TimeSpan.FromMilliseconds(Environment.TickCount64 - Interlocked.Read(ref lastActivity));
                        var left = timeout - idle;
                        if (left <= TimeSpan.Zero)
                            break;

                        await Task.WhenAny(received.Task, Task.Delay(left, ct));
                        ct.ThrowIfCancellationRequested();
                    }

                    return received.Task.IsCompleted ? received.Task.Result : _interpreter.TakeTimeoutResponse(request);
                }
                finally
                {
                    // Frees the write thread, which waits for this in sequential mode.
                    request.CompletedEvent.Set();
                }
            }
        }

        /// <summary>
        /// Pings the device and remembers its operator mode and device type; null when no reply.
        /// </summary>
        public async Task<PingResponse> SendPingAsync(int timeoutMilliseconds = 500)
        {
            var response = await SendAsync(new RequestPing { PreferredTimeout = TimeSpan.FromMilliseconds(timeoutMilliseconds) }) as PingResponse;
            if (response?.Code == PingResponseCode.Ok)
            {
                OperatorMode = response.OperatorMode;
                DeviceType = response.DeviceType;
            }

            return response;
        }

        /// <summary>
        /// Brings the link back to where the device answers a ping: if the first ping fails, an
        /// escape leaves a dial-through (or binary) mode and the ping is repeated.
        /// </summary>
        public async Task<bool> NavigateToEntryPointAsync()
        {
            if ((await SendPingAsync(500))?.Code == PingResponseCode.Ok)
                return true;

            await SendAsync(new RequestLeaveDialThroughMode());
            return (await SendPingAsync(500))?.Code == PingResponseCode.Ok;
        }

        public async Task<bool> LeaveBinaryModeAsync()
        {
            await SendAsync(new RequestLeaveBinaryMode());
            return (await SendPingAsync(500))?.OperatorMode is ImaticOperatorMode.Operator;
        }

        /// <summary>
        /// In the bootloader binary mode is entered with the bootloader's own command, answered
        /// with 0x77; there the operator mode stays Bootloader.
        /// </summary>
        public async Task<bool> EnterBinaryModeAsync()
        {
            if (OperatorMode == ImaticOperatorMode.Bootloader)
                return (await SendAsync(new RequestEnterBootloaderBinaryMode()) as ResponseEnterBootloaderBinaryMode)?.Success == true;

            await SendAsync(new RequestEnterBinaryMode());
            return (await SendPingAsync(500))?.OperatorMode is ImaticOperatorMode.Binary;
        }

        public async Task<bool> StartApplicationAsync()
        {
            if (await SendAsync(new RequestStartApplication { PreferredTimeout = TimeSpan.FromMilliseconds(1000) }) == null)
                return false;

            var ping = await SendPingAsync(500);
            return ping?.Code == PingResponseCode.Ok && ping.OperatorMode != ImaticOperatorMode.Bootloader;
        }

        /// <summary>
        /// Dials through the display plate to the base plate; true when the base plate answers.
        /// </summary>
        public async Task<bool> DialThroughBasePlateAsync()
        {
            await SendAsync(new RequestDialThrough(false));
            var ping = await SendPingAsync(500);
            return ping?.Code == PingResponseCode.Ok && ping.DeviceType.IsBasePlate();
        }

        /// <summary>
        /// The legacy link logs in with the PIN; the level is not part of the legacy protocol.
        /// </summary>
        public override async Task<LoginResponse> LoginAsync(byte level, string password)
        {
            var response = await SendAsync(new RequestSetPin(password) { PreferredTimeout = TimeSpan.FromMilliseconds(500) }) as ResponseSetPin;
            return new LoginResponse(response?.Accepted ?? false);
        }

        /// <summary>
        /// The legacy protocol has no logout; false tells the caller nothing changed.
        /// </summary>
        public override Task<bool> LogoutAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// The legacy protocol reports no user level; null means "not read".
        /// </summary>
        public override Task<byte?> GetCurrentUserLevelAsync()
        {
            return Task.FromResult<byte?>(null);
        }

        /// <summary>
        /// The value comes back as hex text of the raw bytes; null when the read fails.
        /// </summary>
        public override async Task<string> ReadParameterAsync(byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await SendAsync(new RequestReadDataObject(slot, index, structIndex), cancellationToken) as ResponseReadDataObject;
            if (response?.Code != ReadDataObjectResponseCode.Ack || response.Value == null)
                return null;

            return BitConverter.ToString(response.Value).Replace("-", "");
        }

        /// <summary>
        /// value is hex text of the raw bytes, as ReadParameterAsync returns it.
        /// </summary>
        public override async Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            var bytes = new byte[(value ?? "").Length / 2];
            for (var i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(value.Substring(i * 2, 2), NumberStyles.HexNumber);

            var response = await SendAsync(new RequestWriteDataObject(slot, index, bytes, structIndex), cancellationToken) as ResponseWriteDataObject;
            return response?.Code == WriteDataObjectResponseCode.Ack;
        }

        public override async Task<bool> TorqueNormDriveAsync(byte direction)
        {
            var response = await SendAsync(new RequestTorqueNormDrive(direction)) as ResponseTorqueNormDrive;
            return response?.Code == (byte)'Z';
        }

        /// <summary>
        /// Restarts through the bootloader: enter it, then start the application again.
        /// </summary>
        public override async Task<bool> RestartActuatorAsync()
        {
            if (await SendAsync(new RequestEnterApplicationBootLoaderMode()) == null)
                return false;

            return await StartApplicationAsync();
        }

        public override void Dispose()
        {
            base.Dispose();
            if (_disposeStreams)
            {
                ReadObs = Observable.Empty<byte[]>();
                WriteObs = Observable.Empty<byte[]>();
            }
        }
    }
}
