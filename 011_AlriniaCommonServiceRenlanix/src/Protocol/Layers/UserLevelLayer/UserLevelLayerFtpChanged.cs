/*
 * Finishes an FTP command in the user-level state machine: it consumes the completed request,
 * moves to the state that follows the level reset and sends a set-user-level command down the
 * stack.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    internal class UserLevelLayerFtpChanged : UserLevelLayerBase
    {
        public UserLevelLayerFtpChanged(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext) { }

        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerFtpChanged");

        protected override void OnFtpCommandCompleted()
        {
            Logger.LogDebug(Name + ": OnFtpCommandCompleted");

            // Removes the writer-queue head that the loop only peeked, so the finished command is
            // not dispatched again.
            ProtocolContext.ReadWriterQueue();

            var command = new AppCommandSetUserLevel() {Password = "0000", UserLevel = (byte)CurrentUserLevel};
            // The state changes before the command is sent so its reply is handled by the new
            // state, which carries the current level forward.
            ChangeState(new UserLevelLayerResetLevelAfterCompleted(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            var setCommand = CreateSetUserLevel(command);
            Logger.LogDebug($"Set User Level to {command.UserLevel}");
            PutDown(setCommand);

        }

    }
}
