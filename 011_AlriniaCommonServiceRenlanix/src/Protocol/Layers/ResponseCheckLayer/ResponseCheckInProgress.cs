/*
 * Keeps the ResponseCheck layer waiting after the device answered the head of the writer queue
 * with an in-progress reply. A reply with the current handle either restarts the refresh timer, if
 * it is again in progress, or completes the request: the handle advances, the head is dequeued,
 * and the next queued message is sent or the layer goes to connected. When the timer expires
 * first, a refresh telegram with the current handle is sent and the layer returns to waiting for a
 * response.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck state in progress.
    /// </summary>
    public class ResponseCheckInProgress : ResponseCheckStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseCheckInProgress");

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseCheckInProgress"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public ResponseCheckInProgress(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            string msgStr = IoUtils.ByteArrayToHexString(message.Data);
            Logger.Log($"{DateTime.Now} {Name}: OnReaderData Task-Id: {Task.CurrentId} / Message {msgStr}", LogLevel.Debug);

            StopTimer();

            if (IsCorresspondingResponse(message))
            {
                Logger.Log($"{DateTime.Now} {Name}: Handle is corressponding to last sended telegram {Handle}", LogLevel.Debug);

                if (IsInProgressMessage(message))
                {
                    // Another in-progress reply keeps this state, and the request stays at the
                    // head of the writer queue.
                    StartTimer(RefreshTimeout);
                    return;
                }

                // change to connected:                
                IncrementHandle();
                // The handle advanced first, so the next message sent below carries the new value.
                ProtocolContext.ReadWriterQueue();

                if (!ProtocolContext.IsWriterQueueEmpty)
                {
                    SendNextMessage();
                }
                else
                {
                    // The initializer runs after the constructor, so it replaces the 0x01 that the
                    // idle base constructor sets and numbering continues.
                    ChangeState(new ResponseCheckStateConnected(ProtocolContext) { Handle = Handle });
                }

                // This instance still forwards after the switch; the handle byte is stripped so
                // only the payload goes up.
                RemoveHandleFromMessage(message);
                ForwardUp(message);
                return;
            }
            else
            {
                // restart Timer with shorter timeout
                StartTimer(200);

                // A reply headed Handle - 1 answers a request already forwarded and is dropped,
                // while the 200 timer keeps running.
                if (IsPreviousResponse(message))
                {
                    Logger.Log($"{Name} : Message already forwarded, Handle {Handle}, delete message...", LogLevel.Debug);
                    return;
                }
                else if ((message.Data[0] == 0x00) && (message.Data[1] == 0x22))
                {
                    Logger.Log($"{DateTime.Now} {Name}: unexpected telegramm", LogLevel.Debug);
                    return;
                }
                else
                {
                    // unvalid Response: special device behaviour, not corressponding to runfilter +
                    // not corressponding to last sended telegram
                    // accept the state is connected anyway
                    RemoveHandleFromMessage(message);
                    ForwardUp(message);
                    return;
                }
            }
        }

        /// <summary>
        /// The head is not dequeued: the handle is prepended to the queued object itself, so a
        /// later resend reuses it unchanged.
        /// </summary>
        private void SendNextMessage()
        {
            Logger.Log($"{DateTime.Now} {Name}: Send next message from buffer", LogLevel.Debug);

            ProtocolMessage msgOut = ProtocolContext.PeekWriterQueue();
            AddHandleToMessage(msgOut);
            StopTimer();

            int timerValue = GetTimerValue(msgOut.MessageSubType);
            ChangeState(new ResponseCheckStateWaitingForResponse(ProtocolContext) { Handle = Handle });
            StartTimer(timerValue);
            ForwardDown(msgOut);
        }
        public override void OnTimer()
        {
            Logger.Log($"{DateTime.Now} {Name} : OnTimer()...", LogLevel.Debug);

            StopTimer();
            ChangeState(new ResponseCheckStateWaitingForResponse(ProtocolContext) { Handle = Handle });
            SendRefreshTelegramm();

            var response = ProtocolContext.PeekWriterQueue();
            // The timeout follows the subtype of the writer-queue head, not of the refresh
            // telegram, which is ExtendedFormat and never queued.
            StartTimer(GetTimerValue(response.MessageSubType));
        }

        private void SendRefreshTelegramm()
        {
            ProtocolMessage refreshMessage = CreateRefreshTelegram();
            PutDown(refreshMessage);
        }
        private ProtocolMessage CreateRefreshTelegram()
        {
            ProtocolMessage message = new ProtocolMessage()
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.ExtendedFormat,
                Data = GetRefreshTelegram()
            };
            return message;
        }

        private byte[] GetRefreshTelegram()
        {
            // Byte 0 is the current handle, so a reply to the refresh passes
            // IsCorresspondingResponse.
            byte[] refreshTelegram = { Handle, 0x44, 0x7F, 0x7F };
            return refreshTelegram;
        }
    }
}
