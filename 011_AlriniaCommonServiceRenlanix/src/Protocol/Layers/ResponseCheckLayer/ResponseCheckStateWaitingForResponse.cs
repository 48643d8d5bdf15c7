/*
 * Waits for the device's reply to the head of the writer queue, which stays queued with its handle
 * prepended until answered. A reply with the current handle dequeues the request, copies its
 * CommandId onto the reply and forwards it up, then sends the next queued message or switches to
 * connected; an in-progress reply switches to ResponseCheckInProgress instead. Timer expiries
 * resend the head with doubled timeouts; after the retry limit the queue is cleared, a
 * Disconnected message goes up if requests were pending, and the layer returns to idle.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.KeepAliveLayer;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck state wait for response.
    /// </summary>
    public class ResponseCheckStateWaitingForResponse : ResponseCheckStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseCheckStateWaitingForResponse");

        /// <summary>
        /// Resends of the current head; zeroed by the constructor, by SendNextMessage and on giving
        /// up.
        /// </summary>
        private int _errorNumber;

        /// <summary>
        /// Expiries one to three resend and raise the count to 1, 2 and 3; the fourth gives up.
        /// </summary>
        private const int MaxNumberOfTimeouts = 3;

        public ResponseCheckStateWaitingForResponse(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            _errorNumber = 0;
        }

        public override void OnReaderData(ProtocolMessage message)
        {            
            string msgStr = IoUtils.ByteArrayToHexString(message.Data);
            Logger.Log($"{DateTime.Now} {Name}: OnReaderData Task-Id: {Task.CurrentId} / Message {msgStr}", LogLevel.Debug);

            // Any reply cancels the running timer; each branch below restarts it except the switch
            // to connected.
            StopTimer();

            if (IsCorresspondingResponse(message))
            {
                Logger.Log($"{DateTime.Now} {Name}: Handle is corressponding to last sended telegram {Handle}", LogLevel.Debug);

                if (IsInProgressMessage(message))
                {                    
                    // A faked reply is put up before the switch, and the request stays at the head
                    // of the writer queue.
                    PutUpKeepAliveMessage();
                    ChangeState(new ResponseCheckInProgress(ProtocolContext) { Handle = Handle });
                    StartTimer(RefreshTimeout);
                    return;
                }

                // change to connected:                
                IncrementHandle();
                var messageResponse = ProtocolContext.ReadWriterQueue();
                Logger.Log($"copy command id from command {messageResponse.CommandId}", LogLevel.Debug);
                // The dequeued request's CommandId is copied so the reply carries the id of the
                // command it answers.
                message.CommandId = messageResponse.CommandId;
                if (!ProtocolContext.IsWriterQueueEmpty)
                {
                    // Unlike the in-progress version, this keeps the current state; the handle was
                    // already advanced above.
                    SendNextMessage();
                }
                else
                {
                    ChangeState(new ResponseCheckStateConnected(ProtocolContext) { Handle = Handle });
                }

                RemoveHandleFromMessage(message);
                ForwardUp(message);
                return;
            }
            else
            {
                // restart timer with short timeout.
                // when waiting to long last received
                // message will be removed and program
                // can resend last sended message again
                StartTimer(200);

                // A reply headed Handle - 1 was already forwarded and is dropped; the 200 timer
                // still runs.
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
        /// Running 'suspend' is reported as kind of failure,
        /// that happens usually when the user manually calls
        /// runfilter. This method fakes a readfw response.
        /// </summary>
        private void PutUpKeepAliveMessage()
        {
            // Starts from the keep-alive read-firmware message and replaces only byte 0; no
            // CommandId is assigned.
            byte[] response = KeepAliveStateBase.CreateReadFwVersionMessage();
            response[0] = 0x22; // filter telegrams have no handle..they are always 0x22
            var message = new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = response
            };
            PutUp(message);
        }
        private void SendNextMessage()
        {
            Logger.Log($"{DateTime.Now} {Name}: Send next message from buffer", LogLevel.Debug);

            // Each new head starts with a fresh resend budget.
            _errorNumber = 0;

            ProtocolMessage msgOut = ProtocolContext.PeekWriterQueue();
            AddHandleToMessage(msgOut);
            StopTimer();

            int timerValue = GetTimerValue(msgOut.MessageSubType);
            StartTimer(timerValue);
            ForwardDown(msgOut);
        }
        public override void OnTimer()
        {
            Logger.Log($"{DateTime.Now} {Name} : OnTimer() - ErrNo: {_errorNumber}...", LogLevel.Debug);

            StopTimer();
            if (_errorNumber < MaxNumberOfTimeouts)
            {
                // try to send same telegram again               
                _errorNumber++;
                
                // The peeked head already carries its handle from the first send, so it goes down
                // unchanged. Doubling gives 3900 for ExtendedFormat and 980 otherwise.
                var lastMessage = ProtocolContext.PeekWriterQueue();
                int value = GetTimerValue(lastMessage.MessageSubType);
                value *= 2; // twice the timevalue for telegram
                StartTimer(value);

                ForwardDown(lastMessage);
            }
            else
            {
                // Disconnected is reported only when requests were pending; idle follows in every
                // case.
                _errorNumber = 0; 
                // max number of tries. communication is broken
                if (!ProtocolContext.IsWriterQueueEmpty)
                {
                    // discard all package in WriterQueue
                    ProtocolContext.ClearWriterQueue();
                    ReportCommunicationBroken();                    
                }
                // Idle's constructor sets Handle to 0x01, but the initializer runs afterwards and
                // keeps the current value.
                ChangeState(new ResponseCheckStateIdle(ProtocolContext) { Handle = Handle });
            }
        }

        /// <summary>
        /// Logs an error and puts up a data-less Disconnected message.
        /// </summary>
        private void ReportCommunicationBroken()
        {
            Logger.LogError("Communication broken");
            var message = GetCommunicationErrorMessage();
            PutUp(message);
        }
        protected static ProtocolMessage GetCommunicationErrorMessage()
        {
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Disconnected                
            };
        }
    }
}
