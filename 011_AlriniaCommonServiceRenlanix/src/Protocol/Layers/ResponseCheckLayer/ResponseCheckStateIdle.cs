using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System;
using System.Threading.Tasks;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck state idle.
    /// </summary>
    public class ResponseCheckStateIdle : ResponseCheckStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseCheckStateIdle");

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseCheckStateIdle"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public ResponseCheckStateIdle(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            // A fresh idle state starts handles at 1. An object initializer, as used after
            // repeated timeouts, overrides this with the running handle.
            Handle = 0x01;
        }

        /// <summary>
        /// Called when [message].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{Name} : OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);

            ProtocolContext.PeekWriterQueue();
            // The handle is added to the queued message itself. That message stays in the writer
            // queue and is read from it only when its reply arrives.
            AddHandleToMessage(message);

            ChangeState(new ResponseCheckStateWaitingForResponse(ProtocolContext) { Handle = Handle });
            ForwardDown(message);

            StopTimer();
            // The first send from idle always waits ReadTimeout (2000), whatever the subtype.
            StartTimer(ReadTimeout);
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
            // A reply is dropped here only when its first byte is 0x00 and its second byte is
            // 0x22. Data must hold at least two bytes.
            if ((message.Data[0] == 0x00) && (message.Data[1] == 0x22)) // FILTER TELEGRAMM - device ignores filter telegrams...
            {
                // Discard unexpected message. Device has send unrequested data
                // Example: Answer to GetAlarmsWarnings.GetTime
                Logger.Log($"{DateTime.Now} {Name}: unexpected filter telegramm", LogLevel.Debug);
                return;
            }
            else
            {
                // unvalid Response: special device behaviour, not corressponding to runfilter +
                // not corressponding to last sended telegram
                // accept the state is connected anyway
                RemoveHandleFromMessage(message);
                ForwardUp(message);
            }
        }
        protected virtual int ReadTimeout => 2000;
    }
}
