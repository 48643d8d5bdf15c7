/*
 * Implements a keep-alive state machine for a protocol layer, where each class is one state and
 * switches to the next with ChangeState. Idle starts a 2000 ms timer and moves to
 * FirstSendRequest, which sends a header request and waits up to 6000 ms in WaitingForConnection.
 * A valid header reply reports Connected with a version, and the machine then alternates between
 * SendRequest and WaitingForResponse, sending a keep-alive request on each timer tick. A
 * CommunicationError event moves it to ConnectionBroken, which retries every 3000 ms. A
 * disconnect, or a stop through OnStop, moves it to KeepAliveShutdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.KeepAliveLayer
{
    /// <summary>
    /// Shared base for the keep-alive states; it dispatches reader messages by type and handles
    /// stop and disconnect the same way for every state.
    /// </summary>
    internal class KeepAliveStateBase : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateBase");
        protected KeepAliveStateBase(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            // Each state builds its own request copy in its constructor, so the request is not
            // shared between state instances.
            KeepAliveRequest = new ProtocolMessage { Data = CreateReadFwVersionMessage(), MessageType = ProtocolMessageType.Data };
        }

        protected ProtocolMessage KeepAliveRequest { set; get; }

        /// <summary>
        /// Dequeues the message first, then dispatches by type; messages that are neither Data nor
        /// Disconnecting/Disconnected are dequeued and dropped.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            ProtocolContext.ReadReaderQueue();
            if (message.MessageType == ProtocolMessageType.Data)
            {
                OnReaderData(message);
            }
            if(message.MessageType == ProtocolMessageType.Disconnecting || message.MessageType == ProtocolMessageType.Disconnected)
            {
                OnReaderEvent(message);
            }
        }

        /// <summary>
        /// Empty by default, so a state that does not override this drops incoming data.
        /// </summary>
        public virtual void OnReaderData(ProtocolMessage message)
        {
        }

        
        public override void OnWriterQueue(ProtocolMessage message)
        {
        }

        /// <summary>
        /// Switches to KeepAliveShutdown before stopping the timer.
        /// </summary>
        public override void OnStop()
        {
            Logger.Log($"{Name}: OnStop", LogLevel.Debug);
            ChangeState(new KeepAliveShutdown(ProtocolContext));
            StopTimer();
        }

        /// <summary>
        /// Builds the 9-byte keep-alive request: a 5-byte prefix followed by the 4 bytes of 9999 as
        /// produced by BitConverter, which uses the machine's byte order.
        /// </summary>
        public static byte[] CreateReadFwVersionMessage()
        {
            List<byte> keepaliveRequest = new List<byte>() { 0x11, 0x01, 0x01, 0x00, 0x00 };
            keepaliveRequest.AddRange(BitConverter.GetBytes(9999u));
            return keepaliveRequest.ToArray();
        }

        protected static ProtocolMessage GetCommunicationErrorMessage()
        {
            return new ProtocolMessage() { MessageType = ProtocolMessageType.Disconnected };
        }

        protected static ProtocolMessage GetCommunicationOkMessage(byte[] defVersion)
        {
            return new ProtocolMessage() { MessageType = ProtocolMessageType.Connected, Data = defVersion };
        }

        /// <summary>
        /// Accepts a reply of at least 9 bytes that starts 0x22 0x01 0x01 and carries 9999 in bytes
        /// 5 to 8, read with the same BitConverter byte order used to build the request; throws on
        /// a null message and returns false on null data.
        /// </summary>
        protected bool IsKeepAliveResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            if (message.Data == null)
            {
                return false;
            }
            const int keepAiveResponseLenght = 9;
            if (message.Data.Length < keepAiveResponseLenght)
            {
                return false;
            }
            if (message.Data[0] != 0x22 || message.Data[1] != 0x01 || message.Data[2] != 0x01)
            {
                return false;
            }

            uint firmwareId = BitConverter.ToUInt32(message.Data.ToList().GetRange(5, 4).ToArray(), 0);
            return firmwareId == 9999;
        }

        /// <summary>
        /// On Disconnecting or Disconnected, stops the timer, enters shutdown, and passes the
        /// message up with its type rewritten, so the layer above sees Disconnected in both cases.
        /// </summary>
        public virtual void OnReaderEvent(ProtocolMessage message)
        {
            if(! ProtocolContext.IsReaderQueueEmpty){
                ProtocolContext.ReadReaderQueue();
            }
            if(message.MessageType == ProtocolMessageType.Disconnecting || message.MessageType == ProtocolMessageType.Disconnected)
            {
                StopTimer();
                ChangeState(new KeepAliveShutdown(ProtocolContext));
                message.MessageType = ProtocolMessageType.Disconnected;
                PutUp(message);
            }
        }
    }


    /// <summary>
    /// Entered after a CommunicationError event; polls with keep-alive requests until one is
    /// answered or the retry limit is exceeded.
    /// </summary>
    internal class KeepAliveStateConnectionBroken : KeepAliveStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateConnectionBroken");
       public KeepAliveStateConnectionBroken(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            KeepAliveRequest = CreateKeepALive();
            NoResponseCounter = 0;
        }

        /// <summary>
        /// Outgoing writes are dequeued and discarded while the link is broken.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadWriterQueue();
        }

        /// <summary>
        /// The first valid keep-alive reply reports Connected, without version data, and resumes
        /// normal polling with a 1000 ms timer.
        /// </summary>
        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderQueue Task-Id: {Task.CurrentId}", LogLevel.Debug);
            string dataStr = IoUtils.ByteArrayToHexString(message.Data);
            Logger.Log($"{DateTime.Now} {Name} : OnReaderData Task-Id: {Task.CurrentId} / Message {dataStr}", LogLevel.Debug);
            if (IsKeepAliveResponse(message))
            {
                ForwardUp(GetCommunicationOkMessage());
                StopTimer();
                const int keepAliveTime = 1000;
                StartTimer(keepAliveTime);
                ChangeState(new KeepAliveStateSendRequest(ProtocolContext));
            }
        }

        /// <summary>
        /// Overrides the base handling, so disconnect events only get logged in this state and
        /// cause no shutdown.
        /// </summary>
        public override void OnReaderEvent(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderEvent Task-Id: {Task.CurrentId}", LogLevel.Debug);
        }

        private static ProtocolMessage GetCommunicationOkMessage()
        {
            return new ProtocolMessage() { MessageType = ProtocolMessageType.Connected };
        }
        /// <summary>
        /// NoResponseCounter starts at 0 and is incremented on each tick that sends a request:
        /// ticks 1 to 4 raise it to 4 and send a request, and restart a 3000 ms timer; on tick 5
        /// the counter is 4, so a CommunicationError event goes up instead and no timer is
        /// restarted here.
        /// </summary>
        public override void OnTimer()
        {
            if (NoResponseCounter > 3)
            {
                var linkStatus = CreateCommunictaionErrorMessage();
                ForwardUp(linkStatus);
                return;
            }

            NoResponseCounter++;
            const int keepAliveTimeInBrokenState = 3000;
            StopTimer();
            StartTimer(keepAliveTimeInBrokenState);
            ForwardDown(KeepAliveRequest);
        }

        private ProtocolMessage CreateCommunictaionErrorMessage()
        {
            return new ProtocolMessage(){MessageType = ProtocolMessageType.Event, MessageSubType = ProtocolMessageSubType.CommunicationError};
        }

        /// <summary>
        /// Counts requests sent in this state; it is not reset once the limit is passed.
        /// </summary>
        private int NoResponseCounter { get; set; }

        private static ProtocolMessage CreateKeepALive()
        {
            return new ProtocolMessage {Data = CreateReadFwVersionMessage(), MessageType = ProtocolMessageType.Data};
        }
    }

    /// <summary>
    /// First step after Idle; on its timer it sends the header request and hands over to
    /// WaitingForConnection.
    /// </summary>
    internal class KeepAliveStateFirstSendRequest : KeepAliveStateSendRequest
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateFirstSendRequest");
        public KeepAliveStateFirstSendRequest(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Writes are dequeued and discarded until the connection is confirmed.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadWriterQueue();
        }

        /// <summary>
        /// Starts the 6000 ms connection timeout and switches state before the request goes down,
        /// so a reply is handled by WaitingForConnection.
        /// </summary>
        public override void OnTimer()
        {
            const int waitTimeOfLinkRequest = 6000;
            StartTimer(waitTimeOfLinkRequest);
            ChangeState(new KeepAliveStateWaitingForConnection(ProtocolContext));
            var request = new ProtocolMessage
            {
                Data = CreateHeaderRequestMessage(),
                MessageType = ProtocolMessageType.Data
            };
            ForwardDown(request);
        }

        /// <summary>
        /// Three-byte request; a matching reply is recognised by IsHeaderResponse in
        /// WaitingForConnection.
        /// </summary>
        private byte[] CreateHeaderRequestMessage()
        {
            var headerRequestMessage = new List<byte>() { 0x11, 0x01, 0x03 };
            return headerRequestMessage.ToArray();
        }
    }


    /// <summary>
    /// Initial state: reader data passes straight up, writes are dropped, and OnStart begins the
    /// connection sequence.
    /// </summary>
    internal class KeepAliveStateIdle : KeepAliveStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateIdle");

        public KeepAliveStateIdle(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ForwardUp(message);
        }

        /// <summary>
        /// The first header request is sent when the 2000 ms start timer fires in
        /// KeepAliveStateFirstSendRequest.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            ChangeState(new KeepAliveStateFirstSendRequest(ProtocolContext));
            const int startTime = 2000;
            StartTimer(startTime);
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            ProtocolContext.ReadWriterQueue();
        }
    }


    /// <summary>
    /// Normal connected state: forwards traffic both ways and sends a keep-alive request when the
    /// timer fires with no outgoing traffic in between.
    /// </summary>
    internal class KeepAliveStateSendRequest : KeepAliveStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateSendRequest");
        /// <summary>
        /// Delay in milliseconds before the next keep-alive request, restarted by outgoing data and
        /// by keep-alive replies.
        /// </summary>
        private int _keepAliveTime = 1000;

        public KeepAliveStateSendRequest(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext)
        {
        }

        /// <summary>
        /// Each outgoing message restarts the timer, so keep-alive requests are only sent after
        /// 1000 ms without writes.
        /// </summary>
        private void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadWriterQueue();
            StopTimer();
            StartTimer(_keepAliveTime);
            ForwardDown(message);
        }

        /// <summary>
        /// Keep-alive replies are consumed here and only restart the timer; every other message
        /// goes up.
        /// </summary>
        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            if (IsKeepAliveResponse(message))
            {
                Logger.Log($"{Name}: OnKeepAlive => restart timer", LogLevel.Debug);
                StopTimer();
                StartTimer(_keepAliveTime);
                return;
            }

            ForwardUp(message);
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            OnWriterData(message);
        }

        /// <summary>
        /// Switches to WaitingForResponse before sending, so the reply is checked there.
        /// </summary>
        public override void OnTimer()
        {
            base.OnTimer();
            Logger.Log("=> #### Send KEEP ALIVE", LogLevel.Debug);
            ChangeState(new KeepAliveStateWaitingForResponse(ProtocolContext));
            ForwardDown(KeepAliveRequest);
        }
    }

    /// <summary>
    /// Waits for the reply to the header request; it inherits the CommunicationError check in
    /// OnReaderQueue from WaitingForResponse.
    /// </summary>
    internal class KeepAliveStateWaitingForConnection : KeepAliveStateWaitingForResponse
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateWaitingForConnection");

        public KeepAliveStateWaitingForConnection(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadWriterQueue();
        }

        /// <summary>
        /// Messages that are not a header reply are dropped here, since the base data handling is
        /// not called.
        /// </summary>
        public override void OnReaderData(ProtocolMessage message)
        {
            var dataStr = IoUtils.ByteArrayToHexString(message.Data);
            Logger.Log($"{DateTime.Now} {Name} : OnReaderData Task-Id: {Task.CurrentId} / Message {dataStr}", LogLevel.Debug);
            // A header reply reports Connected with the parsed version and starts polling, with
            // the first keep-alive due after 6000 ms.
            if (IsHeaderResponse(message))
            {
                Logger.Log($"{DateTime.Now} {Name} : OnHeader Task-Id: {Task.CurrentId} / Message {dataStr}", LogLevel.Debug);
                var defVersion = GetVersionFromMessage(message);
                ForwardUp(GetCommunicationOkMessage(defVersion));
                StopTimer();
                const int keepAliveTime = 6000;
                StartTimer(keepAliveTime);
                ChangeState(new KeepAliveStateSendRequest(ProtocolContext));
            }
        }

        /// <summary>
        /// On a 6000 ms timeout, reports Disconnected and returns to FirstSendRequest; the
        /// restarted timer makes it send the header request again, so connection attempts repeat
        /// about every 6000 ms.
        /// </summary>
        public override void OnTimer()
        {
            Logger.Log("OnTimer", LogLevel.Debug);
            const int keepAliveTime = 6000;
            StartTimer(keepAliveTime);
            ForwardUp(GetCommunicationErrorMessage());
            ChangeState(new KeepAliveStateFirstSendRequest(ProtocolContext));
        }

        /// <summary>
        /// IsHeaderResponse has already ensured at least 11 bytes. A non-zero status in byte 3
        /// gives {0x00, 0x00}; otherwise bytes 5 and 6 are returned in swapped order, e.g.
        /// Data[5]=0x02 and Data[6]=0x01 give {0x01, 0x02}.
        /// </summary>
        private static byte[] GetVersionFromMessage(ProtocolMessage message)
        {
            const int defVersionPos = 5;
            var defVersionTagert = new List<byte>(2) { 0x00, 0x00 };
            const byte statusIsOk = 0x00;
            if (message.Data[3] != statusIsOk)
            {
                return defVersionTagert.ToArray();
            }
            defVersionTagert[0] = message.Data[defVersionPos + 1];
            defVersionTagert[1] = message.Data[defVersionPos];
            return defVersionTagert.ToArray();
        }

        /// <summary>
        /// Accepts data of at least 11 bytes starting 0x22 0x01 0x03; throws on a null message and
        /// returns false on null data.
        /// </summary>
        private bool IsHeaderResponse(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.Data == null)
            {
                return false;
            }

            const int getTcpParametersResponseLenght = 11;
            if (message.Data.Length < getTcpParametersResponseLenght)
            {
                return false;
            }

            if (message.Data[0] != 0x22 || message.Data[1] != 0x01 || message.Data[2] != 0x03)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disconnect events are only logged while a connection is being set up.
        /// </summary>
        public override void OnReaderEvent(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderEvent Task-Id: {Task.CurrentId}", LogLevel.Debug);
        }
    }

    /// <summary>
    /// Waits for the reply to a keep-alive request; outgoing data keeps flowing down, and other
    /// incoming data keeps flowing up.
    /// </summary>
    internal class KeepAliveStateWaitingForResponse : KeepAliveStateBase
    {
        /// <summary>
        /// Delay before the next keep-alive request after a reply arrives.
        /// </summary>
        private const int NextRequestTimer = 1000;
        /// <summary>
        /// Delay before the first retry once the link is reported broken; ConnectionBroken uses the
        /// same interval for later retries.
        /// </summary>
        private const int NextRequestTimerAfterBroken = 3000;

        private static readonly ILogger Logger = LoggerManager.GetLogger("KeepAliveStateWaitingForResponse");

        public KeepAliveStateWaitingForResponse(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.Log($"{Name} : OnWriterQueue  Task-Id: {Task.CurrentId}", LogLevel.Debug);
            // Only Data messages are dequeued and sent down.
            if (message.MessageType == ProtocolMessageType.Data)
            {
                OnWriterData(message);
            }
        }

        private void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadWriterQueue();
            ForwardDown(message);
        }

        /// <summary>
        /// A CommunicationError event is handled before the base dispatch, which would otherwise
        /// drop it because it is neither Data nor a disconnect.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            if (IsCommunicationBroken(message))
            {
                ProtocolContext.ReadReaderQueue();
                StartTimer(NextRequestTimerAfterBroken);
                ChangeState(new KeepAliveStateConnectionBroken(ProtocolContext));
                return;
            }
            base.OnReaderQueue(message);
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            var dataStr = IoUtils.ByteArrayToHexString(message.Data);
            Logger.Log($"{DateTime.Now} {Name} : OnReaderData Task-Id: {Task.CurrentId} / Message {dataStr}", LogLevel.Debug);
            if (IsCommunicationBroken(message))
            {
                StartTimer(NextRequestTimerAfterBroken);
                ChangeState(new KeepAliveStateConnectionBroken(ProtocolContext));
                return;
            }
            // A keep-alive reply schedules the next request after 1000 ms and returns to
            // SendRequest; other data goes up unchanged.
            if (IsKeepAliveResponse(message))
            {
                StartTimer(NextRequestTimer);
                ChangeState(new KeepAliveStateSendRequest(ProtocolContext));
                return;
            }

            ForwardUp(message);
        }

        /// <summary>
        /// True only for an Event message whose subtype is CommunicationError.
        /// </summary>
        private static bool IsCommunicationBroken(ProtocolMessage message)
        {
            return message.MessageType == ProtocolMessageType.Event && message.MessageSubType == ProtocolMessageSubType.CommunicationError;
        }
    }
}
