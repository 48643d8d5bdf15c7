/*
 * Starting state of the FTP layer. An FTP request on the writer queue starts a session: the layer
 * switches to FtpLayerConnecting and sends a CONNECT with the Bluetooth packet size, leaving the
 * request queued for later states. Other writer messages are dequeued and passed down unchanged.
 * On the reader queue, FTP responses are dropped and other messages are passed on with PutUp.
 */
#region Using Directives

using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerIdle : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerIdle));

        public FtpLayerIdle(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context = null) 
            : base(protocolContext, context)
        {
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug(this.Name + ": OnReaderQueue");

            // Both branches read the reader queue, so every message is consumed, and an FTP
            // response that arrives in this state is discarded.
            if (this.IsFtpResponseMessage(message))
            {
                ProtocolContext.ReadReaderQueue();
            }
            else
            {
                ProtocolContext.ReadReaderQueue();
                PutUp(message);
            }
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(this.Name + ": OnWriterQueue");
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // The FTP request is not read from the writer queue here, so it stays at the head for
            // the states that peek at it later.
            if (IsFtpRequest(message))
            {
                Logger.LogDebug(Name + " : OnWriterQueue - ON FTP COMMAND");
                this.Context.ApplicationMaxPacketLength = BluetoothLongPaketLen;
                this.ChangeState(new FtpLayerConnecting(ProtocolContext, Context));
                var connectCmd = ObexFtpTelegramBuilder.CreateConnectRequest(BluetoothLongPaketLen); // try with bluetooth packet size
                PutDown(connectCmd);
            }
            else
            {
                // not for FTP Layer => Pass it to lower layer 
                ProtocolContext.ReadWriterQueue();
                PutDown(message);
            }
        }
    }
}
