/*
 * Collects a folder listing that may span several OBEX response telegrams. Each FTP response goes
 * to the handler that ResponseHandlerFactory picks for its code, together with InputBuffer, and an
 * InProgress status leaves the state waiting for the next telegram. On any other status, the
 * client receives a response built from the buffered data, flagged as an error unless the status
 * is Ok. Then the command is dequeued, the buffer is cleared and the layer disconnects.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerGetFolderListing : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerGetFolderListing));

        public FtpLayerGetFolderListing(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
            : base(protocolContext, context)
        {
            // InputBuffer lives as long as this state instance and gathers data across telegrams;
            // the same list is handed to the handler on each response.
            InputBuffer = new List<byte>(); 
        }
        
        public override void OnReaderQueue(ProtocolMessage message)
        {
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
            var handler = ResponseHandlerFactory.GetResponseHandler(responseCode, this.ProtocolContext, this.FtpCommandChain, InputBuffer);

            // handle response telegram => data available?
            FtpCommandStatus result = handler.Handle(responseObxtelegram, this.PeekWriterQueue());
            if (result == FtpCommandStatus.InProgress)
            {
                // wait for next telegram
                return;
            }

            // The answer is built before ReadWriterQueue runs, because SendCompletedToClient reads
            // the request from the writer-queue head.
            SendCompletedToClient(InputBuffer, result != FtpCommandStatus.Ok); 

            // remove command from queue
            this.ProtocolContext.ReadWriterQueue();

            // delete InputBuffer
            InputBuffer.Clear();

            // disconnect
            GoToDisconnect();
        }

        /// <summary>
        /// Takes the IAppFtpCommand from the Tag of the writer-queue head without removing it. It
        /// passes that command, the buffer, the error flag and isCancelled (false unless given) to
        /// RenlanixFtpCommandResponseBuilder, then sends the result on with PutUp.
        /// </summary>
        protected void SendCompletedToClient(List<byte> inputBuffer, bool error, bool isCancelled = false)
        {
            var request = this.ProtocolContext.PeekWriterQueue().Tag as IAppFtpCommand;

            // send response to client
            var response = RenlanixFtpCommandResponseBuilder.CreateResponse(request, error, isCancelled, inputBuffer);

            this.PutUp(response);
        }

        public List<byte> InputBuffer
        {
            get;
            set;
        }
        
        public override void OnWriterQueue(ProtocolMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));

            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }

    }
}
