using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// The UserlevelLayerResetLevelAfterCompleted
    /// </summary>
    internal class UserLevelLayerResetLevelAfterCompleted : UserLevelLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerResetLevelAfterCompleted");

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLevelLayerResetLevelAfterCompleted"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public UserLevelLayerResetLevelAfterCompleted(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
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

            // On an error reply or a result other than 0xAA, the state returns to Changed with the
            // level from before the FTP transfer, and the reply is consumed.
            if (message.IsError)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ProtocolContext.ReadReaderQueue();
                // Replies with command id 0 are consumed without being passed up.
                if (message.CommandId != 0)
                {
                    PutUp(message);
                }
                return;
            }

            if (message.Data[(int)ResponseMessageDataPosition.ResultCode] != 0xAA)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ProtocolContext.ReadReaderQueue();
                if (message.CommandId != 0)
                {
                    PutUp(message);
                }
                return;
            }

            var userlevelByte = message.Data[(int)ResponseMessageDataPosition.UserLevel];
            Logger.LogDebug($"Current user level {userlevelByte}");

            CurrentUserLevel = (RenlanixUserLevel)userlevelByte;
            // A confirmed Alrinia level leads to FTP ready. Any other level leads to the changed
            // state with that level.
            UserLevelLayerBase nextState;
            if (CurrentUserLevel == RenlanixUserLevel.Alrinia)
            {
                ChangeState(nextState = new UserLevelLayerFtpReady(ProtocolContext));
            }
            else
            {
                ChangeState(nextState = new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            }
            ProtocolContext.ReadReaderQueue();
            if (message.CommandId != 0)
            {
                PutUp(message);
            }

            // give writer queue message a chance to be send
            // otherwise they will be stuck until the user level layer
            // goes into a state where a message will be send
            var writeMessage = PeekWriterQueue();
            if (writeMessage != null)
            {
                nextState.OnWriterQueue(writeMessage);
            }
        }
        /// <summary>
        /// This state neither sends nor reads writer messages. They are not taken from the queue
        /// here.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
        }
        // writer and reader queue will be checked in the new state
        // all other writer messages will send in this state are invalid
        // (wrong order!) and will only confuse the 'device' anyway
    }
}
