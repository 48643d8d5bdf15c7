/*
 * Runs the OBEX FTP connect handshake and decides whether the layer can serve its waiting command.
 * Non-FTP messages are passed up unchanged. On Success it stores the negotiated packet length and
 * any connection id in the shared context, then processes the waiting command. A rejected connect
 * is retried once with the Bluetooth packet length, tracked by _errorNumber. An error message or a
 * second rejection reports an error on the request read from the writer queue, resets the context
 * and switches to FtpLayerIdle.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerConnecting : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerConnecting));
        /// <summary>
        /// Counts rejected connect responses on this state instance: at 0 one retry is allowed, and
        /// any later rejection ends in the idle state.
        /// </summary>
        private int _errorNumber;

        public FtpLayerConnecting(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
          : base(protocolContext, context)
        {
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnReaderQueue");
            ProtocolContext.ReadReaderQueue();
            
            //
            // Reroute messages (Ra-Event, SA-Event, Error Rsp) to ProtocolContext
            //
            if (!IsFtpResponseMessage(message))
            {
                this.PutUp(message);
                return;
            }

            //
            // Handling of Obex FTP Response messages
            //
            if (message.IsError)
            {
                this.ReportErrorAndGoToIdleState();
                return;
            }

            var responseObxtelegram = new ObxRspTelegram(message.Data.RemoveBytes(3)); // remove the first 3 bytes
            var connectResp = new ObxRspFtpConnect(responseObxtelegram.RawData);
            
            // The packet length becomes the smaller of the application and peer limits, e.g.
            // application 4096 and peer 1024 gives 1024. The connection id is stored before the
            // waiting command runs, so that command uses both values.
            if (connectResp.ResponseCode == ObxResponseCode.Success)
            {
                // save max packet length
                this.Context.MaxPacketLength = Math.Min(Context.ApplicationMaxPacketLength, connectResp.MaxObexPacketLength);

                // update connection id to be used in following OBEX FTP Requests
                IEnumerable<ObexHeader> optHeaders = connectResp.OptionalHeaders;
                // Without optional headers, the connection id in the context is left as it was.
                if (optHeaders != null)
                    this.UpdateConnectionId(optHeaders);

                this.ProcessFtpWaitingCommand();
            }
            else
            {
                Logger.LogDebug(String.Format("{0}: OnFtpResponse Code {1}", Name, (int)(byte)connectResp.ResponseCode));
                // The first rejection sends a new connect request with BluetoothLongPaketLen and
                // stays in this state to handle its reply.
                if (_errorNumber == 0)
                {
                    _errorNumber++;
                    var connectCmd = ObexFtpTelegramBuilder.CreateConnectRequest(BluetoothLongPaketLen); // try with bluetooth packet size
                    PutDown(connectCmd);
                }
                else
                {
                    this.ReportErrorAndGoToIdleState();
                }
            }
        }

        /// <summary>
        /// Overwrites Context.ConnectionId for each ConnectionId header it meets, so with several
        /// such headers the last one wins; other headers are skipped.
        /// </summary>
        private void UpdateConnectionId(IEnumerable<ObexHeader> hds)
        {
            if (hds == null) throw new ArgumentNullException(nameof(hds));
            foreach (var header in hds)
            {
                if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.ConnectionId)
                {
                    Context.ConnectionId = ((ObexHeaderConnectionId)header).Data;
                }
            }
        }

        private void ReportErrorAndGoToIdleState()
        {
            // The pending request is taken from the writer queue so the error can be reported
            // against it; Reset runs before the switch so the idle state starts without the failed
            // command.
            var request = ProtocolContext.ReadWriterQueue();

            // send error response to client
            this.ReportError(request);

            // remove command from queue
            this.Context.Reset();

            // go to idle state
            this.ChangeState(new FtpLayerIdle(ProtocolContext, Context));
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            // Outgoing requests are only logged while connecting.
            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }
    }
}
