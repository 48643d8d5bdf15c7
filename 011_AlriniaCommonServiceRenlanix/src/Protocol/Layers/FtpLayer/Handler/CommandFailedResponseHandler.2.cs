using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Used for every reply code other than Continue and Success.
    /// </summary>
    internal class CommandFailedResponseHandler : ResponseHandler
    {
        private readonly ILogger _logger = LoggerManager.GetLogger("CommandFailedResponseHandler");

        public CommandFailedResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
            IFtpCommandChain ftpCommandChain) : base(protocolContext, ftpCommandChain)
        {
        }

        public override FtpCommandStatus Handle(Responses.ObxRspTelegram tel, ProtocolMessage commando)
        {
            _logger.LogWarning("Command failed " + commando.Tag);
            // Reports the failure for the command at the head of the writer queue, with the third
            // flag true and no data, then returns Failed.
            var response =
                RenlanixFtpCommandResponseBuilder.CreateResponse(
                    ProtocolContext.PeekWriterQueue().Tag as IAppFtpCommand, false, true, null);
            PutUp(response);

            return FtpCommandStatus.Failed;
        }
    }
}
