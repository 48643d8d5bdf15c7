/*
 * Provides the shared behaviour of the data-link states. Messages taken from the reader and writer
 * queues are routed by message type to virtual handlers that only log by default, so a concrete
 * state overrides just the cases it reacts to. Connection events are the exception: a
 * Disconnecting or Disconnected notice stops the timer, moves the layer to the shutdown state and
 * forwards the notice upward. OnStop makes the same switch. Derived states share the ReadTimeout
 * and WriteTimeout values and the IsExtendedRequest check.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    public class DlProtocolLayerStateBase : DlProtocolLayerState<ProtocolMessage, ProtocolMessage>
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateBase));
        /// <summary>
        /// Timer lengths that derived states pass to StartTimer; the connected state uses
        /// ReadTimeout while it waits for the length bytes of a telegram.
        /// </summary>
        protected int ReadTimeout = 150;
        protected int WriteTimeout = 1000;

        protected DlProtocolLayerStateBase(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        /// <summary>
        /// Falls back to ToString(), which for a type that does not override it gives the type's
        /// full name; the clear-port state overrides Name with a short name.
        /// </summary>
        public override string Name => ToString();

        public override void OnReaderQueue(ProtocolMessage message)
        {
            // Connected, Connecting, Disconnected and Disconnecting share the event path with
            // Event. Any other type value throws ArgumentOutOfRangeException, so a new enum member
            // must be added here and in OnWriterQueue.
            switch (message.MessageType)
            {
                case ProtocolMessageType.Command:
                    OnReaderCommand(message);
                    break;
                case ProtocolMessageType.Event:
                case ProtocolMessageType.Connected:
                case ProtocolMessageType.Connecting:
                case ProtocolMessageType.Disconnected:
                case ProtocolMessageType.Disconnecting:
                    OnReaderEvent(message);
                    break;
                case ProtocolMessageType.Data:
                    OnReaderData(message);
                    break;
                case ProtocolMessageType.CommandResult:
                    OnReaderCommandResult(message);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public virtual void OnReaderCommandResult(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderCommandResult", LogLevel.Debug);
        }

        /// <summary>
        /// Only logs and does not dequeue. The connected, clear-port and shutdown states override
        /// it and call ReadReaderQueue themselves.
        /// </summary>
        public virtual void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderData / Error: {message.IsError}", LogLevel.Debug);
        }

        public virtual void OnReaderCommand(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderCommand", LogLevel.Debug);
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            switch (message.MessageType)
            {
                case ProtocolMessageType.Command:
                    OnWriterCommand(message);
                    break;
                case ProtocolMessageType.Event:
                case ProtocolMessageType.Connected:
                case ProtocolMessageType.Connecting:
                case ProtocolMessageType.Disconnected:
                case ProtocolMessageType.Disconnecting:
                    OnWriterEvent(message);
                    break;
                case ProtocolMessageType.Data:
                    OnWriterData(message);
                    break;
                case ProtocolMessageType.CommandResult:
                    OnWriterCommandResult(message);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public virtual void OnWriterCommandResult(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterCommandResult", LogLevel.Debug);
        }

        public virtual void OnWriterEvent(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterEvent", LogLevel.Debug);
        }

        public virtual void OnWriterCommand(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterCommand", LogLevel.Debug);
        }

        public virtual void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData", LogLevel.Debug);
        }

        public override void OnStop()
        {
            Logger.Log($"OnStop in {Name}", LogLevel.Debug);
            StopTimer();
            ChangeState(new DlProtocolLayerStateDlShutdown(ProtocolContext));
        }

        public virtual void OnReaderEvent(ProtocolMessage message)
        {
            // For every event type, one message is removed from the reader queue when there is
            // one, before the type is examined. Connected and Connecting events end here with no
            // further action.
            if (!ProtocolContext.IsReaderQueueEmpty)
                ProtocolContext.ReadReaderQueue();
            if (message.MessageType == ProtocolMessageType.Disconnecting ||
                message.MessageType == ProtocolMessageType.Disconnected)
            {
                // The timer is stopped and the shutdown state installed before PutUp, so the layer
                // above gets the disconnect notice only after this layer has left its working
                // state.
                StopTimer();
                ChangeState(new DlProtocolLayerStateDlShutdown(ProtocolContext));
                PutUp(message);
            }
        }

        /// <summary>
        /// True only when the subtype is ExtendedFormat; callers copy the result onto the
        /// writing-data state before sending.
        /// </summary>
        protected bool IsExtendedRequest(ProtocolMessage dataToWrite)
        {
            var isExtendedRequest = dataToWrite.MessageSubType == ProtocolMessageSubType.ExtendedFormat;
            return isExtendedRequest;
        }
    }
}
