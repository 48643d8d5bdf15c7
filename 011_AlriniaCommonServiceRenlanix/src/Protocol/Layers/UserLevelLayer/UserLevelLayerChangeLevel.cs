/*
 * Waits for the device's reply to a get, set or reset user-level request. While waiting, writer
 * messages stay queued untouched. The reply decides the next state: FtpReady when the reported
 * level is Alrinia, otherwise Changed. The reply is always passed up.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    internal class UserLevelLayerChangeLevel : UserLevelLayerBase
    {
        public UserLevelLayerChangeLevel(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext) {}

        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerChangeLevel");

        /// <summary>
        /// The message is left at the head of the queue. The protocol loop offers it again on a
        /// later wake-up, by which time the reply has usually replaced this state.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnWriterQueue");
        }

        protected override void OnUserLevelMessage(ProtocolMessage message)
        {
            Logger.LogDebug($"OnUserLevelMessage");

            // On an error, or when the byte at index 4 is not 170, the stored level is kept and
            // the state returns to Changed. The reply is forwarded so the caller sees the outcome.
            if (message.IsError)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ProtocolContext.ReadReaderQueue();
                PutUp(message);
                return;
            }

            var userLevel = message.Data[4];
            if (userLevel != 170)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ProtocolContext.ReadReaderQueue();
                PutUp(message);
                return;
            }

            // Message is success
            // Valid response => set userLevel 
            //Forward to upper layer

            userLevel = message.Data[3];
            // The byte at index 3 is cast directly to RenlanixUserLevel and becomes the stored
            // level that the next state inherits.
            Logger.LogDebug($"Current user level {userLevel}");
            CurrentUserLevel = (RenlanixUserLevel)userLevel;

            // Reaching Alrinia makes FtpReady the next state, carrying the level; any other level
            // returns to Changed.
            if (CurrentUserLevel == RenlanixUserLevel.Alrinia)
            {
                ChangeState(new UserLevelLayerFtpReady(ProtocolContext) { CurrentUserLevel = CurrentUserLevel});
            }
            else
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) {CurrentUserLevel = CurrentUserLevel});
            }
            // The state switch comes first, but this object still consumes and forwards the reply.
            ProtocolContext.ReadReaderQueue();
            PutUp(message);
        }
    }
}
