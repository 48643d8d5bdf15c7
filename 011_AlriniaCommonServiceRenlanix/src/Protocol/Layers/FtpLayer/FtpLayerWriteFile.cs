/*
 * Drives writing a file. The write command is taken from the writer queue at construction, and
 * every FTP response is handed with it to the normal response handlers, which share InputBuffer
 * and the command chain. While a handler reports InProgress the state just waits; any final status
 * clears the buffer and moves to disconnect, with no completion message sent from this class.
 * Non-FTP messages are passed up unchanged. A cancel switches to the cancel state unless the
 * command chain reports its last command as already in progress.
 */
using System;
using System.Collections.Generic;

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerWriteFile : FtpLayerBase
    {
        static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerWriteFile));

        public FtpLayerWriteFile(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
            FtpLayerContext context)
            : base(protocolContext, context)
        {
            InputBuffer = new List<byte>();
            WriteCommando = ReadWriterQueue();
        }

        private ProtocolMessage WriteCommando { get; }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            Logger.LogDebug(Name + ": OnReaderQueue");

            // Takes the message off the reader queue before deciding whether it is an FTP
            // response.
            ProtocolContext.ReadReaderQueue();

            if (!IsFtpResponseMessage(message))
            {
                Logger.LogDebug(Name + ": Not Ftp Message => PutUp");
                PutUp(message);
            }
            else
            {
                Logger.LogDebug(Name + ": OnFtpResponse");
                // Strips the three-byte prefix that comes before the OBEX response data.
                var ftpResponseTelegram = new ObxRspTelegram(ByteOperations.RemoveBytes(message.Data, 3));
                var responseCode = ftpResponseTelegram.ResponseCode;

                var ftpCmdResult = ResponseHandlerFactory.GetResponseHandler(responseCode,
                    ProtocolContext,
                    FtpCommandChain,
                    InputBuffer).Handle(ftpResponseTelegram, WriteCommando);

                if (ftpCmdResult == FtpCommandStatus.InProgress)
                {
                    return;
                }

                // Cleared before disconnecting so no received bytes are left behind in this state.
                InputBuffer.Clear();
                GoToDisconnect();
            }
        }

        #region Overrides of FtpLayerBase

        public List<byte> InputBuffer { get; set; }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            Logger.LogDebug(Name + ": OnWriterQueue");
            // Only cancel messages are handled; the cancel message is consumed even when it is
            // then ignored.
            if (IsCancelCommand(message))
            {
                ReadWriterQueue();
                if (FtpCommandChain.IsLastCmdInProgress())
                {
                    return;
                }
                // Stores the write command in the shared context before changing state, then sends
                // the cancel telegram.
                this.Context.PreviousCommand = WriteCommando;
                ChangeState(new FtpLayerCancelOperation(ProtocolContext, this.Context));
                CreateAndSendCancelCommand();
            }
        }
        #endregion
    }
}
