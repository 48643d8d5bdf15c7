/*
 * Base for handlers that react to a single OBEX response. It requires a protocol context and may
 * hold a command chain, and its helpers send messages down toward the device or up toward the
 * client through that context. GetFtpCommand advances the chain and GetLastCommand looks up its
 * in-progress message; each yields null when no chain was given. The client-facing helpers take
 * the pending application command from the Tag of the message at the head of the context's writer
 * queue.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    internal abstract class ResponseHandler : IFtpResponseHandler
    {
        public abstract FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando);

        /// <summary>
        /// A null context throws at once; a null chain is accepted and makes the chain helpers
        /// return null.
        /// </summary>
        protected ResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
            IFtpCommandChain ftpCommandChain)
        {
            if (protocolContext == null)
            {
                throw new ArgumentNullException("protocolContext");
            }
            ProtocolContext = protocolContext;
            FtpCommandChain = ftpCommandChain;
        }

        protected IProtocolContext<ProtocolMessage, ProtocolMessage> ProtocolContext { get; }
        protected IFtpCommandChain FtpCommandChain { get; }

        protected void PutDown(ProtocolMessage protocolMessage)
        {
            ProtocolContext.PutDown(protocolMessage);
        }

        protected void PutUp(ProtocolMessage protocolMessage)
        {
            ProtocolContext.PutUp(protocolMessage);
        }

        protected FtpProtocolMessage GetLastCommand()
        {
            Logger.LogDebug("Get last command...");
            // The earliest in-progress message in the chain, left in its current state.
            return FtpCommandChain?.GetPrevious();
        }

        /// <summary>
        /// Builds the completion response from the writer queue's head command and the accumulated
        /// data, then passes it up; a Tag that is not an IAppFtpCommand reaches the builder as
        /// null.
        /// </summary>
        protected void SendCompletedToClient(List<byte> inputBuffer)
        {
            var response =
                RenlanixFtpCommandResponseBuilder.CreateResponse(
                    ProtocolContext.PeekWriterQueue().Tag as IAppFtpCommand,
                    false, false, inputBuffer);
            PutUp(response);
        }

        private ObxFolderListing CreateFolderListing(IList<byte> inputBuffer)
        {
            return null;
        }



        protected ProtocolMessage GetFtpCommand()
        {
            Logger.LogDebug("Get ftp command...");
            // Marks the next waiting message InProgress and moves the chain's position forward, so
            // each call consumes one message.
            var protocolMessages = FtpCommandChain?.GetNext();
            if (protocolMessages == null)
            {
                return null;
            }
            return protocolMessages.ProtocolMessage;
        }

        /// <summary>
        /// Reports progress only when the queued command is a read-file command; for any other
        /// command nothing is sent.
        /// </summary>
        protected void SendFileReadProgressToClient(uint progress)
        {
            var readCMD = ProtocolContext.PeekWriterQueue().Tag as AppCommandReadFile;
            if (readCMD != null)
            {
                var progressMessage = CreateReadFileProgressMessage(progress, readCMD?.Path);
                PutUp(progressMessage);
            }
        }

        private static ProtocolMessage CreateReadFileProgressMessage(uint progress, string path)
        {
            var response = new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.Ftp,
                Tag = new AppResponseReadFileProgress(path)
                {
                    Progress = progress
                }
            };
            return response;
        }

        /// <summary>
        /// Sends a GET Final request (opcode 0x83) with no headers down to the device.
        /// </summary>
        protected void SendGetContinueCommandToDevice()
        {
            var getMessage =
                ObexFtpTelegramBuilder.CreateFtpProtocolMessage(
                    ObexFtpTelegramBuilder.CreateFtpRequest(new ObxReqFtpGetFinal()));

            PutDown(getMessage);
        }

        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseHandler");
    }
}
