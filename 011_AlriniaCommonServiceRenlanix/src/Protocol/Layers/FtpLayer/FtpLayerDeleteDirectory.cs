/*
 * Handles the response to a delete-directory request in a single step. The response code picks a
 * handler from NoEventsResponseHandlerFactory, and the handler's status decides whether the client
 * is told of success or error. The command is then dequeued and the layer goes to disconnect.
 * Non-FTP reader messages are passed on with PutUp, and writer-queue messages are only logged.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerDeleteDirectory : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerDeleteDirectory));
        public FtpLayerDeleteDirectory(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
            : base(protocolContext, context)
        {
            InputBuffer = new List<byte>();
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            // A null message throws before ReadReaderQueue runs, so the queue keeps that entry.
            if (message == null) throw new ArgumentNullException(nameof(message));

            Logger.LogDebug(this.Name + ": OnReaderQueue");
            ProtocolContext.ReadReaderQueue();

            //
            // Rerouted messages (Ra-Event, SA-Event, Error Rsp to ProtocolContext)
            //
            if (!this.IsFtpResponseMessage(message))
            {
                Logger.LogDebug(this.Name + ": Not Ftp Message => PutUp");
                this.PutUp(message);

                return;
            }

            //
            // Handling of Obex FTP Response messages
            //
            Logger.LogDebug(this.Name + ": OnFtpResponse");

            // remove the first 3 bytes
            var responseObxtelegram = new ObxRspTelegram(message.Data.RemoveBytes(3));

            // get the response code of the response telegram
            //
            // e.g. SUCCESS or ERROR
            var responseCode = responseObxtelegram.ResponseCode;

            // get the response handler
            var handler = NoEventsResponseHandlerFactory.GetResponseHandler(responseCode, this.ProtocolContext, this.FtpCommandChain, new System.Collections.Generic.List<byte>());

            // The handler is given the request still at the writer-queue head. The request is
            // removed only after the client has been answered, because SendCompletedToClient needs
            // it.
            var result = handler.Handle(responseObxtelegram, this.PeekWriterQueue());


            // !! return data are not considered in the return value
            var request = this.PeekWriterQueue();

            // Only FtpCommandStatus.Ok counts as success. Every other status, InProgress included,
            // ends the command with an error.
            var error = !(result == FtpCommandStatus.Ok);
            SendCompletedToClient(request, error);

            // remove command from queue
            this.ProtocolContext.ReadWriterQueue();

            // disconnect
            GoToDisconnect();
        }

        public List<byte> InputBuffer
        {
            get;
            set;
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            // A null message throws before anything is logged; otherwise the message is not acted
            // on here.
            if (message == null) throw new ArgumentNullException(nameof(message));

            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }
    }
}
