using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;
using System;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck state base.
    /// </summary>
    public class ResponseCheckStateBase : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("ResponseCheckStateBase");
        protected const int RefreshTimeout = 500;
        /// <summary>
        /// Every outgoing data message gets this byte as a prefix. A reply matches only if its
        /// first byte equals it.
        /// </summary>
        public byte Handle { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseCheckStateBase"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public ResponseCheckStateBase(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        protected void IncrementHandle()
        {
            // Handles run from 1 to 255 and wrap from 0xFF to 0x01. After increment 0x00 is never
            // issued, so replies starting with 0x00 never match.
            if (Handle == 0xFF)
            {
                Handle = 0x01;
            }
            else
            {
                Handle++;
            }
        }

        protected void AddHandleToMessage(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // For example, data {0x10, 0x20} with handle 5 becomes {0x05, 0x10, 0x20}. Data is
            // replaced on the same message object.
            byte[] msgWithHandle = new byte[message.Data.Length + 1];
            msgWithHandle[0] = Handle;
            Array.Copy(message.Data, 0, msgWithHandle, 1, message.Data.Length);
            message.Data = msgWithHandle;
        }

        protected void RemoveHandleFromMessage(ProtocolMessage message)
        {
            // This is the inverse of AddHandleToMessage. Data must hold at least the handle byte.
            byte[] data = new byte[message.Data.Length - 1];
            Array.Copy(message.Data, 1, data, 0, data.Length);
            message.Data = data;
        }

        protected bool IsCorresspondingResponse(ProtocolMessage message)
        {
            return message.Data[0] == Handle;
        }

        /// <summary>
        /// True only when the first byte equals Handle - 1 (0xFF when Handle is 0x01). For example,
        /// with handle 7, late replies tagged 6 are dropped.
        /// </summary>
        protected bool IsPreviousResponse(ProtocolMessage message)
        {
            byte msgHandle = message.Data[0];
            // A first byte of 0 is never a previous response. With Handle at 0x01 the comparison
            // is against 0xFF, the handle issued before the wrap.
            if (msgHandle < 0x01)
            {
                return false;
            }
            int handleToCheckWith = 0xFF; // if no previous send
            if (Handle > 0x01)
            {
                handleToCheckWith = Handle - 1;
            }

            if (msgHandle == handleToCheckWith)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when [message down].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public virtual void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{DateTime.Now} {Name}: OnWriterData", LogLevel.Debug);
        }

        /// <summary>
        /// Called when [message up].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public virtual void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{DateTime.Now} {Name}: OnReaderData", LogLevel.Debug);
        }

        /// <summary>
        /// Called when [message] [from reader queue].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            // The message is consumed before dispatch. Only Data, Disconnecting and Disconnected
            // types are handled; any other type is dropped.
            ProtocolContext.ReadReaderQueue();
            if (message.MessageType == ProtocolMessageType.Data)
            {
                OnReaderData(message);
            }
            if (message.MessageType == ProtocolMessageType.Disconnecting ||
                message.MessageType == ProtocolMessageType.Disconnected)
            {
                OnReaderEvent(message);
            }
        }

        /// <summary>
        /// Called when [message] [from writer queue].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            // Only Data messages reach OnWriterData. Other writer types are not read from the
            // queue here.
            if (message.MessageType == ProtocolMessageType.Data)
            {
                OnWriterData(message);
            }
        }

        /// <summary>
        /// Stops.
        /// </summary>
        public override void OnStop()
        {
            Logger.Log($"{Name}: OnStop", LogLevel.Debug);

            StopTimer();            
            ChangeState(new ResponseLayerStateDlShutdown(ProtocolContext));
        }        
        /// <summary>
        /// ExtendedFormat waits 1950 and every other subtype waits 490. WaitingForResponse doubles
        /// these values on each retry.
        /// </summary>
        public static int GetTimerValue(ProtocolMessageSubType messageSubType)
        {
            return messageSubType == ProtocolMessageSubType.ExtendedFormat
                ? 1950
                : 490;
        }

        /// <summary>
        /// Called when [reader event].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public virtual void OnReaderEvent(ProtocolMessage message)
        {
            if (!ProtocolContext.IsReaderQueueEmpty)
            {
                ProtocolContext.ReadReaderQueue();
            }

            if (message.MessageType == ProtocolMessageType.Disconnecting ||
                message.MessageType == ProtocolMessageType.Disconnected)
            {
                // A disconnect stops the timer and enters the shutdown state, which ignores all
                // later queue traffic. Then the event is passed up.
                StopTimer();                
                ChangeState(new ResponseLayerStateDlShutdown(ProtocolContext));
                PutUp(message);
            }
        }
        protected static bool IsInProgressMessage(ProtocolMessage message)
        {
            // Null or one-byte data returns false. The marker is the byte right after the handle.
            return message.Data != null && message.Data.Length > 1 &&
                   message.Data[1] == 0x33;
        }
    }
}
