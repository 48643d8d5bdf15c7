using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// The user level layer idle.
    /// </summary>
    internal class UserLevelLayerIdle : UserLevelLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerIdle");

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLevelLayerIdle"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public UserLevelLayerIdle(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Unlike the FTP ready state, the change-level state is created here without carrying
        /// CurrentUserLevel over.
        /// </summary>
        protected override void OnResetUserLevelCommand(AppCommandResetUserLevel appCommandResetUserLevel)
        {
            Logger.LogDebug("OnUserLevelCommand => ResetUserLevel");
            // The command is read from the writer queue before the request built from it goes
            // down.
            ProtocolContext.ReadWriterQueue();
            var msgOut = CreateResetUserLevel(appCommandResetUserLevel);

            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext));
            ForwardDown(msgOut);

            return;
        }

        /// <summary>
        /// Called when [set userlevel command].
        /// </summary>
        /// <param name="setCommand"> The <see cref="T:Alrinia.Common.Service.Renlanix.Protocol.ServiceModel.AppCommandSetUserLevel"/> to set.</param>        
        protected override void OnSetUserLevelCommand(AppCommandSetUserLevel setCommand)
        {
            Logger.LogDebug($"OnUserLevelCommand => SetUserLevel {setCommand.UserLevel}");
            ProtocolContext.ReadWriterQueue();
            var msgOut = CreateSetUserLevel(setCommand);

            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext));
            ForwardDown(msgOut);

            return;
        }

        /// <summary>
        /// Called when [get userlevel command].
        /// </summary>
        /// <param name="appCommandGetUserLevel"> The <see cref="T:Alrinia.Common.Service.Renlanix.Protocol.ServiceModel.AppCommandGetUserLevel"/> to set.</param>        
        protected override void OnGetUserLevelCommand(AppCommandGetUserLevel appCommandGetUserLevel)
        {
            Logger.LogDebug($"OnUserLevelCommand => GetUserLevel");
            ProtocolContext.ReadWriterQueue();
            var msgOut = CreateGetUserLevel(appCommandGetUserLevel);

            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext));
            ForwardDown(msgOut);
        }

        /// <summary>
        /// Called when [FTP command].
        /// </summary>
        /// <param name="message">The <see cref="T:Alrinia.Common.Service.Renlanix.Protocol.Messages.ProtocolMessage"/> to set.</param>        
        protected override void OnFtpCommand(ProtocolMessage message)
        {
            // An FTP command does not send its own message. It switches to the FTP change-level
            // state, keeping the current level, and requests the Alrinia level instead. The FTP
            // message is not read from the writer queue here.
            ChangeState(new UserLevelLayerFtpChangeLevel(ProtocolContext){CurrentUserLevel = CurrentUserLevel});
            var msgOut = CreateSetAlriniaUserLevel();
            ForwardDown(msgOut);
        }
    }
}
