using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// The user level layer FTP ready state.
    /// </summary>
    internal class UserLevelLayerFtpReady : UserLevelLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerFtpReady");

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLevelLayerFtpReady"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public UserLevelLayerFtpReady(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Called when [user level message].
        /// </summary>
        /// <param name="message">The <see cref="T:Alrinia.Common.Service.Renlanix.Protocol.Messages.ProtocolMessage"/> to set.</param>   
        protected override void OnUserLevelMessage(ProtocolMessage message)
        {
            Logger.LogDebug("OnUserLevelMessage");

            // Error replies send the layer back to idle. The reply is still taken off the reader
            // queue and passed up, so the caller sees the failure.
            if (message.IsError)
            {
                ChangeState(new UserLevelLayerIdle(ProtocolContext));
                ProtocolContext.ReadReaderQueue();
                PutUp(message);
                return;
            }

            // 0xAA is the only result code treated as success. Any other code is handled like an
            // error reply.
            if (message.Data[(int)ResponseMessageDataPosition.ResultCode] != 0xAA)
            {
                ChangeState(new UserLevelLayerIdle(ProtocolContext));
                ProtocolContext.ReadReaderQueue();
                PutUp(message);
                return;
            }

            byte userlevelByte = message.Data[(int)ResponseMessageDataPosition.UserLevel];
            Logger.LogDebug($"Current user level {userlevelByte}");

            // The raw byte is cast straight to the enum. Alrinia keeps this FTP ready state,
            // levels above Up go to the changed state, and all other levels go to idle.
            CurrentUserLevel = (RenlanixUserLevel)userlevelByte;
            if (CurrentUserLevel != RenlanixUserLevel.Alrinia)
            {
                if (CurrentUserLevel > RenlanixUserLevel.Observer)
                {
                    ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                }
                else
                {
                    ChangeState(new UserLevelLayerIdle(ProtocolContext));
                }
            }
            // Every success path reaches this, including the one where the level is still Alrinia
            // and the state is unchanged.
            ProtocolContext.ReadReaderQueue();
            PutUp(message);
        }

        /// <summary>
        /// Reset, set and get all keep the same order: read the command from the writer queue,
        /// build the request, switch to the change-level state carrying the current level, and only
        /// then send.
        /// </summary>
        protected override void OnResetUserLevelCommand(AppCommandResetUserLevel appCommandResetUserLevel)
        {
            Logger.LogDebug("OnUserLevelCommand => ResetUserLevel");
            ProtocolContext.ReadWriterQueue();
            var msgOut = CreateResetUserLevel(appCommandResetUserLevel);

            // The state changes before ForwardDown, so the reply to this request is handled by the
            // change-level state rather than this one.
            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            ForwardDown(msgOut);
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

            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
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

            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            ForwardDown(msgOut);
        }
    }
}
