/*
 * Raises the user level for an FTP transfer. The state is entered with the FTP request still at
 * the head of the writer queue and a set-level request already sent ahead of it. The reply is
 * consumed here and never passed up. Whatever the reply says, the held FTP request is then
 * forwarded, but only a success at Alrinia moves to FtpChanged, which later restores the earlier
 * level.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
	internal class UserLevelLayerFtpChangeLevel : UserLevelLayerBase
	{
		public UserLevelLayerFtpChangeLevel(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext) { }

		private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerFtpChangeLevel");

		/// <summary>
		/// Keeps the FTP request, and any requests behind it, queued until the reply arrives.
		/// </summary>
		public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnWriterQueue");
        }

        protected override void OnUserLevelMessage(ProtocolMessage message)
        {
            Logger.LogDebug($"OnUserLevelMessage");
            // The reply is dequeued before any branch, so it never reaches the upper layer.
            ProtocolContext.ReadReaderQueue();

            if (message.IsError)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ForwardFtpMessageToDevice();
                return;
            }

            var userLevel = message.Data[4];
            if (userLevel != 170)
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
                ForwardFtpMessageToDevice();
                return;
            }

            // Message is success

            userLevel = message.Data[3];
            Logger.LogDebug($"Current user level {userLevel}");

            // CurrentUserLevel is not updated from the reply, so FtpChanged receives the level
            // held before the raise and can restore it.
            if (userLevel == (byte)RenlanixUserLevel.Alrinia)
            {
                ChangeState(new UserLevelLayerFtpChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            }
            else
            {
                ChangeState(new UserLevelLayerChanged(ProtocolContext) { CurrentUserLevel = CurrentUserLevel });
            }
            ForwardFtpMessageToDevice();
            
        }

        /// <summary>
        /// Relies on the head of the writer queue being the held FTP request. It is taken off,
        /// marked ExtendedFormat and sent down.
        /// </summary>
        private void ForwardFtpMessageToDevice()
        {
            var forwardMessage = ProtocolContext.ReadWriterQueue();
            forwardMessage.MessageSubType = ProtocolMessageSubType.ExtendedFormat;
            PutDown(forwardMessage);
        }
    }
}
