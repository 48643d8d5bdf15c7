using System;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck state connected.
    /// </summary>
    public class ResponseCheckStateConnected : ResponseCheckStateIdle
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseCheckStateConnected");

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseCheckStateConnected"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public ResponseCheckStateConnected(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Called when [message].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnWriterData(ProtocolMessage message)
        {
            // The base Idle constructor sets Handle to 1. Callers pass the running handle through
            // an object initializer, which runs after the constructor, so the count continues.
            Logger.Log($"{Name} : OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);

            ProtocolContext.PeekWriterQueue();
            StopTimer();
            AddHandleToMessage(message);
            // The state changes before the send, so the reply is checked against this handle in
            // the waiting state.
            ChangeState(new ResponseCheckStateWaitingForResponse(ProtocolContext) { Handle = Handle });
            Logger.LogDebug($"{message.MessageSubType}");

            // set timer
            int timerValue = GetTimerValue(message.MessageSubType);

            ForwardDown(message);
            StartTimer(timerValue);
        }

        /// <summary>
        /// Called when [message up].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name} : OnReaderData Task-Id: {Task.CurrentId}", LogLevel.Debug);

            if (IsPreviousResponse(message))
            {
                Logger.Log($"{Name} : Message already forwarded, Handle {Handle}, delete message...", LogLevel.Debug);
                return;
            }
            // Unlike Idle, any reply whose second byte is 0x22 is dropped, whatever its first
            // byte. Data must hold at least two bytes.
            if (message.Data[1] == 0x22) // FILTER TELEGRAMM - device ignores filter telegrams...
            {
                // Discard unexpected message. Device has send unrequested data
                // Example: Answer to GetAlarmsWarnings.GetTime
                Logger.Log($"{DateTime.Now} {Name}: unexpected filter telegramm", LogLevel.Debug);
                return;
            }
            else
            {
                // All other replies, matching or not, go up with the handle removed.
                RemoveHandleFromMessage(message);
                ForwardUp(message);
            }
        }
    }
}
