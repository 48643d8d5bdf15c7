using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// State after a user level is known. It sends get, set and reset requests and raises the level
    /// to Alrinia for FTP transfers.
    /// </summary>
    internal class UserLevelLayerChanged : UserLevelLayerBase
    {
        public UserLevelLayerChanged(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext)
        {
        }

        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerChanged");

        protected override void OnFtpCommand(ProtocolMessage message)
        {
            // This depends on the numeric order of RenlanixUserLevel. The FTP request stays at the
            // head of the writer queue, and the new state holds it until the raise-level reply
            // arrives. That state carries the current level so it can be restored afterwards.
            if (this.CurrentUserLevel < RenlanixUserLevel.Alrinia)
            {
                //Mechatronic need the maximum userlevel that it is possible to read /write all files
                ChangeState(new UserLevelLayerFtpChangeLevel(ProtocolContext) {CurrentUserLevel = CurrentUserLevel});
                var msg = CreateSetAlriniaUserLevel();
                // The raise-level request goes down ahead of the FTP request that is still
                // waiting.
                ForwardDown(msg);
                return;
            }
            ProtocolContext.ReadWriterQueue();
            message.MessageSubType = ProtocolMessageSubType.ExtendedFormat;
            ForwardDown(message);

        }

        protected override void OnUserLevelMessage(ProtocolMessage message)
        {
            Logger.LogDebug($"OnUserLevelMessage");

            if (message.IsError)
            {
                ProtocolContext.ReadReaderQueue();
                // A reply with CommandId 0 is consumed here and never reaches the upper layer; the
                // same rule applies below.
                if (message.CommandId != 0)
                {
                    PutUp(message);
                }
                return;
            }

            // Success requires Data[4] to be 170 and Data[3] to hold the new level, so Data must
            // have at least 5 bytes.
            var userLevel = message.Data[4];
            if (userLevel != 170)
            {
                ProtocolContext.ReadReaderQueue();
                // Message is login failed
                if (message.CommandId != 0)
                {
                    PutUp(message);
                }
                return;
            }

            // Message is success
            // Valid response => set userLevel 
            //Forward to upper layer

            userLevel = message.Data[3];
            Logger.LogDebug($"Current user level {userLevel}");
            CurrentUserLevel = (RenlanixUserLevel)userLevel;

            if (CurrentUserLevel == RenlanixUserLevel.Alrinia)
            {
                ChangeState(new UserLevelLayerFtpReady(ProtocolContext));
            }
            
            ProtocolContext.ReadReaderQueue();
            if (message.CommandId != 0)
            {
                PutUp(message);
            }
        }

        protected override void OnResetUserLevelCommand(AppCommandResetUserLevel appCommandResetUserLevel)
        {
            Logger.LogDebug("OnUserLevelCommand => ResetUserLevel");
            ProtocolContext.ReadWriterQueue();
            var resetMessage = CreateResetUserLevel(appCommandResetUserLevel);
            // The state changes before the request is sent, so the reply is handled by
            // ChangeLevel, which holds the writer queue until then.
            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) {CurrentUserLevel = CurrentUserLevel });
            ForwardDown(resetMessage);
        }

        protected override void OnSetUserLevelCommand(AppCommandSetUserLevel setCommand)
        {
            Logger.LogDebug($"OnUserLevelCommand => SetUserLevel {setCommand.UserLevel}");
            ProtocolContext.ReadWriterQueue();

            var message = CreateSetUserLevel(setCommand);
            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) {CurrentUserLevel = CurrentUserLevel });
            ForwardDown(message);
        }

        protected override void OnGetUserLevelCommand(AppCommandGetUserLevel appCommandGetUserLevel)
        {
            Logger.LogDebug($"OnUserLevelCommand => GetUserLevel");
            ProtocolContext.ReadWriterQueue();

            var message = CreateGetUserLevel(appCommandGetUserLevel);
            ChangeState(new UserLevelLayerChangeLevel(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            ForwardDown(message);
        }
    }
}
