/*
 * Waits for the FTP response to a disconnect; any FTP response counts, whatever its code. It then
 * resets the shared context and picks the next step. If another FTP command is waiting, it
 * switches to FtpLayerConnecting and sends a new CONNECT with the Bluetooth packet size. Otherwise
 * it returns to FtpLayerIdle and sends an FtpCmdCompleted event down with PutDown. Non-FTP reader
 * messages are passed on with PutUp.
 */
#region Using Directives

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerDisconnecting : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerBase));

        public FtpLayerDisconnecting(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
          : base(protocolContext, context)
        {
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug(this.Name + ": OnReaderQueue");
            this.ProtocolContext.ReadReaderQueue();

            //
            // Reroute messages (Ra-Event, SA-Event, Error Rsp) to ProtocolContext
            //
            if (!this.IsFtpResponseMessage(message))
            {
                Logger.LogDebug(this.Name + ": Not Ftp Message => PutUp");
                this.PutUp(message);

                return;
            }

            //
            // Handle events 
            //

            // udpate protocol context
            this.Context.Reset();

            ProtocolMessage nextCommand;
            // check if there is next FTP command waiting
            if (this.IsNextFtpCommandWaiting() == true)
            {
                // reconnect
                this.Context.ApplicationMaxPacketLength = BluetoothLongPaketLen;

                // ApplicationMaxPacketLength is set again because Reset cleared it to 0, and a 0
                // limit would make the negotiated minimum 0. The state changes before the CONNECT
                // is sent, so its response is handled by FtpLayerConnecting.
                this.ChangeState(new FtpLayerConnecting(this.ProtocolContext, this.Context));

                // send OBEX FTP CONNECT Request
                var connectCmd = ObexFtpTelegramBuilder.CreateConnectRequest(BluetoothLongPaketLen); // try with bluetooth packet size
                this.PutDown(connectCmd);

                return;
            }
            else
            {
                // go to idle state
                this.ChangeState(new FtpLayerIdle(this.ProtocolContext, this.Context));

                // send event 'FTP CMD COMPLETED to application
                nextCommand = CreateRestoreUserLevelCommand();
                this.PutDown(nextCommand);
            }
        }

        /// <summary>
        /// Builds an event message with only its type and subtype set and no data.
        /// </summary>
        private static ProtocolMessage CreateRestoreUserLevelCommand()
        {
            return new ProtocolMessage()
            {
                MessageType = ProtocolMessageType.Event,
                MessageSubType = ProtocolMessageSubType.FtpCmdCompleted
            };
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }
    }
}
