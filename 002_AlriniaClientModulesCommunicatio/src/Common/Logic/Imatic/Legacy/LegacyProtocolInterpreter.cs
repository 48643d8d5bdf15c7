using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    /// <summary>
    /// Legacy replies carry no length or type of their own: the request last written decides how
    /// the received bytes are read. Encode remembers that request and starts a new receive buffer;
    /// Decode appends each chunk and returns the response once the request's reply is complete.
    /// Requests whose reply has no parser are answered when their timeout ends (TakeTimeoutResponse).
    /// </summary>
    internal class LegacyProtocolInterpreter : IProtocolInterpreter<Request, Response>
    {
        private readonly object _sync = new object();
        private readonly bool _responseParsingEnabled;
        private readonly bool _receiveOnlyWhileWaitingQuery;
        private readonly List<byte> _buffer = new List<byte>();
        private Request _pending;

        public LegacyProtocolInterpreter(bool responseParsingEnabled, bool receiveOnlyWhileWaitingQuery)
        {
            _responseParsingEnabled = responseParsingEnabled;
            _receiveOnlyWhileWaitingQuery = receiveOnlyWhileWaitingQuery;
        }

        public ImaticOperatorMode OperatorMode { get; set; } = ImaticOperatorMode.Undefined;

        public byte[] Encode(Request request)
        {
            lock (_sync)
            {
                _pending = request;
                _buffer.Clear();
            }

            return request.Encode(OperatorMode);
        }

        public Response Decode(byte[] data)
        {
            lock (_sync)
            {
                if (!_responseParsingEnabled)
                    return null;

                // Bytes that arrive while no request waits are dropped, or kept for the next
                // request when the manager was not told to receive only while waiting.
                if (_pending == null && _receiveOnlyWhileWaitingQuery)
                    return null;

                _buffer.AddRange(data);

                if (_pending == null)
                    return null;

                var bytes = _buffer.ToArray();
                var response = TryParse(_pending, bytes);
                if (response != null)
                {
                    _pending = null;
                    _buffer.Clear();
                }

                return response;
            }
        }

        /// <summary>
        /// Ends the wait for request: the reply of a request that has no parser is built from what
        /// arrived (null when nothing did, except for the mode switches answered by silence); a
        /// data object read answered by a lone NAK code is read as that code.
        /// </summary>
        public Response TakeTimeoutResponse(Request request)
        {
            lock (_sync)
            {
                if (!ReferenceEquals(_pending, request))
                    return null;

                var received = _buffer.Count;
                var bytes = _buffer.ToArray();
                _pending = null;
                _buffer.Clear();

                switch (request)
                {
                    case RequestPrepareTerminal _:
                        return new ResponsePrepareTerminal();
                    case RequestEnterBinaryMode _:
                        return new ResponseEnterBinaryMode();
                    case RequestEnterInterfaceBinaryMode _:
                        return new ResponseEnterInterfaceBinaryMode(received > 0);
                    // A NAK is a single code byte, shorter than any ACK frame: it is read once
                    // nothing more arrives. A cut-off ACK frame stays unanswered (null).
                    case RequestReadDataObject _ when received > 0 && bytes[0] != 'Z' && bytes[0] != 'R':
                        return ResponseReadDataObject.Parse(bytes);
                    default:
                        return null;
                }
            }
        }

        private static Response TryParse(Request request, byte[] data)
        {
            switch (request)
            {
                case RequestPing _:
                    return PingResponse.IsCompleted(data) ? PingResponse.Parse(data) : null;
                case RequestIsPinRequired _:
                    return ResponseIsPinRequired.IsCompleted(data) ? ResponseIsPinRequired.Parse(data) : null;
                case RequestSetPin _:
                    return ResponseSetPin.IsCompleted(data) ? ResponseSetPin.Parse(data) : null;
                case RequestReadDataObject _:
                    return ResponseReadDataObject.IsCompleted(data) ? ResponseReadDataObject.Parse(data) : null;
                case RequestWriteDataObject _:
                    return ResponseWriteDataObject.IsCompleted(data) ? ResponseWriteDataObject.Parse(data) : null;
                case RequestReadMenuNode _:
                    return ResponseReadMenuNode.IsCompleted(data) ? ResponseReadMenuNode.Parse(data) : null;
                case RequestSwitchMode _:
                    return ResponseSwitchMode.IsCompleted(data) ? ResponseSwitchMode.Parse(data) : null;
                case RequestDriveCommand _:
                    return ResponseDriveCommand.IsCompleted(data) ? ResponseDriveCommand.Parse(data) : null;
                case RequestTorqueNormDrive _:
                    return ResponseTorqueNormDrive.IsCompleted(data) ? ResponseTorqueNormDrive.Parse(data) : null;
                case RequestEnterApplicationBootLoaderMode _:
                    return ResponseEnterApplicationBootLoaderMode.IsCompleted(data) ? ResponseEnterApplicationBootLoaderMode.Parse(data) : null;
                case RequestEnterBootloaderBinaryMode _:
                    return ResponseEnterBootloaderBinaryMode.IsCompleted(data) ? ResponseEnterBootloaderBinaryMode.Parse(data) : null;
                case RequestEraseFlash _:
                case RequestConfirmEraseFlash _:
                case RequestBurnBootloader _:
                    return ResponseEraseFlash.IsCompleted(data) ? ResponseEraseFlash.Parse(data) : null;
                case RequestStartApplication _:
                    return ResponseStartApplication.IsCompleted(data) ? new ResponseStartApplication() : null;
                case RequestWriteFirmwareDownloadLine _:
                    return ResponseWriteFirmwareDownloadLine.IsCompleted(data) ? ResponseWriteFirmwareDownloadLine.Parse(data) : null;
                case RequestWriteFirmwareDownloadLastLine _:
                    return ResponseWriteFirmwareDownloadLastLine.IsCompleted(data) ? ResponseWriteFirmwareDownloadLastLine.Parse(data) : null;
                case RequestWriteFirmwareDownloadLastLine1Ack _:
                    return ResponseWriteFirmwareDownloadLastLine1Ack.IsCompleted(data) ? ResponseWriteFirmwareDownloadLastLine1Ack.Parse(data) : null;
                case RequestReadTargetId _:
                    return ResponseReadTargetId.IsCompleted(data) ? ResponseReadTargetId.Parse(data) : null;
                case RequestReadMemory _:
                    return ResponseReadMemory.IsCompleted(data) ? ResponseReadMemory.Parse(data) : null;
                case RequestOperatorCommand operatorCommand:
                    return ResponseOperatorCommand.IsCompleted(data, operatorCommand.ExpectedResponse) ? ResponseOperatorCommand.Parse(data) : null;
                case RequestPrepareAirMemory _:
                    return ResponsePrepareAirMemory.IsCompleted(data) ? ResponsePrepareAirMemory.Parse(data) : null;
                case RequestCheckAirCrc _:
                    return ResponseCheckAirCrc.IsCompleted(data) ? ResponseCheckAirCrc.Parse(data) : null;
                case RequestStartAirOperation _:
                    return ResponseStartAirOperation.IsCompleted(data) ? ResponseStartAirOperation.Parse(data) : null;
                case RequestRoutingFrame4Byte _:
                    return ResponseRoutingFrame4Byte.IsCompleted(data) ? ResponseRoutingFrame4Byte.Parse(data) : null;
                case RequestRoutingFrame5Byte routingFrame5Byte:
                    return ResponseRoutingFrame5Byte.IsCompleted(data, routingFrame5Byte.MessageId) ? ResponseRoutingFrame5Byte.Parse(data) : null;
                default:
                    // No parser: the reply is taken when the request's timeout ends.
                    return null;
            }
        }
    }
}
