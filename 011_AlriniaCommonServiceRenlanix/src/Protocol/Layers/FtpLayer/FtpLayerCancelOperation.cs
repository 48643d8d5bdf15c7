/*
 * Handles responses that arrive while a cancel of an FTP command is pending, and finishes that
 * command for the client. Messages that are not FTP responses are passed up unchanged. A Continue
 * response is ignored and the layer keeps waiting. Any other outcome sends the client a completion
 * built from Context.PreviousCommand and then goes to disconnect: Success is reported as error
 * plus cancelled, while an error message or any other code is reported as error only.
 */
#region Using Directives

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerCancelOperation : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerCancelOperation));

        public FtpLayerCancelOperation(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
           : base(protocolContext, context)
        {
        }

        /// <summary>
        /// Builds the client-facing completion from the command held in the message's Tag; the cast
        /// yields null if Tag is not an IAppFtpCommand. The last builder argument is always null
        /// here, and the result goes upward with PutUp rather than to the peer.
        /// </summary>
        private void SendCompletedToClient(ProtocolMessage message, bool error, bool isCancelled)
        {
            // send response to client
            Logger.LogDebug("SendCompletedToClient...");

            var response = RenlanixFtpCommandResponseBuilder.CreateResponse(message.Tag as IAppFtpCommand, error, isCancelled, null);

            this.PutUp(response);
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnReaderQueue");
            // Called before any branch, so every path, including the early returns, performs it.
            this.ProtocolContext.ReadReaderQueue();

            if (!IsFtpResponseMessage(message))
            {
                // Messages that are not FTP responses go up as they are and leave the pending
                // cancel untouched.
                this.PutUp(message);
                return;
            }

            Logger.LogDebug(Name + ": OnFtpResponse");

            if (message.IsError)
            {
                // An error message ends the cancel with an error result that is not flagged as
                // cancelled, and then disconnects.
                this.SendCompletedToClient(this.Context.PreviousCommand, true, false);
                this.GoToDisconnect();
                return;
            }

            var responseObxtelegram = new ObxRspTelegram(message.Data.RemoveBytes(3)); // remove the first 3 bytes
            var connectResp = new ObxRspFtpConnect(responseObxtelegram.RawData);

            // Continue keeps this state in place and waits for a later response.
            if (connectResp.ResponseCode == ObxResponseCode.Continue)
            {
                // nothing to do here
                return;
            }

            if (connectResp.ResponseCode == ObxResponseCode.Success)
            {
                // A successful cancel is the one outcome reported with the cancelled flag set; the
                // error flag is set too.
                this.SendCompletedToClient(this.Context.PreviousCommand, error: true, isCancelled: true);
            }
            else
            {
                // Any other code is logged and reported to the caller as an error before the
                // disconnect.
                Logger.LogDebug($"{this.Name}: OnFtpResponse Code {(int)(byte)connectResp.ResponseCode}");
                this.SendCompletedToClient(this.Context.PreviousCommand, true, false);
            }

            // disconnect
            this.GoToDisconnect();
        }

        /// <summary>
        /// Outgoing requests are only logged in this state.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }
    }
}
