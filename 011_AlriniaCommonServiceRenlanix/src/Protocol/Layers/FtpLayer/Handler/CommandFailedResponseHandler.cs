/*
 * Handles an OBEX response whose code marks the current command as failed. It logs the failure,
 * marks the previous chain element Nok, and then either sends the chain's next message down with
 * PutDown and reports InProgress, or, when no next element is left, passes an error response built
 * for the command's IAppFtpCommand Tag up with PutUp and reports Nok.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Response-Handler (FTP-Command failed)
    /// </summary>
    partial class CommandFailedResponseHandler : ResponseHandler
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(CommandFailedResponseHandler));

        public CommandFailedResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, IFtpCommandChain ftpCommandChain)
            : base(protocolContext, ftpCommandChain)
        {
        }

        public override FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage command)
        {
            _logger.LogError("ftp command failed");

            // Without a chain there is nothing to mark or continue, so the failure is reported at
            // once and nothing is sent.
            if (FtpCommandChain == null)
            {
                return FtpCommandStatus.Nok;
            }

            var prevChainElement = FtpCommandChain?.GetPrevious();
            if (prevChainElement != null)
            {
                // The failed status is recorded on the element before the current position, not on
                // the next one.
                prevChainElement.Status = FtpCommandStatus.Nok;
            }

            var nextChainElement = FtpCommandChain?.GetNext();
            // No next element means the chain is finished, so the caller gets an error response.
            if (nextChainElement == null)
            {
                var cmd = command.Tag as IAppFtpCommand;
                var ftpCommandResponse = RenlanixFtpCommandResponseBuilder.CreateResponse(cmd,
                    error: true);

                PutUp(ftpCommandResponse);
                return FtpCommandStatus.Nok;
            }
            else
            {
                // A further element still runs after the failure, so the command stays InProgress.
                PutDown(nextChainElement.ProtocolMessage);
                return FtpCommandStatus.InProgress;
            }
        }
    }
}
