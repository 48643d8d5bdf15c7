/*
 * Base state for the Profibus data-link layer, laid out like the Modbus base. It routes each
 * queued message by its type to virtual reader and writer hooks that only log unless a concrete
 * state overrides them. Unlike the Modbus base, stopping and disconnecting only stop the timer and
 * never change the current state. After a stop or disconnect, the layer keeps whatever state it
 * was in.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    public class ProfibusDataLinkStateBase : DlProtocolLayerState<ProtocolMessage, ProtocolMessage>
    {
        /// <summary>
        /// Prefixes the runtime type name, so logs name the concrete state. Messages go to info or
        /// debug level depending on isInfo.
        /// </summary>
        protected void Log(string msg, bool isInfo = false)
        {
            string logMsg = GetType().Name + ": " + msg;

            if (isInfo)
                Logger.LogInfo(logMsg);
            else
                Logger.Log(logMsg, LogLevel.Debug);
        }

        public ProfibusDataLinkStateBase(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// All five connection and event message types share OnReaderEvent. An unknown type throws.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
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

        /// <summary>
        /// This mirrors OnReaderQueue for outgoing messages. The same five types go to
        /// OnWriterEvent, and an unknown type throws.
        /// </summary>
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

                // A new ProtocolMessageType must get a case in both switches, or it throws here.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public virtual void OnReaderData(ProtocolMessage message)
        {
            Log("OnReaderData");
        }

        public virtual void OnWriterData(ProtocolMessage message)
        {
            Log("OnWriterData");
        }

        public virtual void OnReaderCommandResult(ProtocolMessage message)
        {
            Log("OnReaderCommandResult");
        }

        public virtual void OnReaderCommand(ProtocolMessage message)
        {
            Log("OnReaderCommand");
        }

        public virtual void OnWriterCommandResult(ProtocolMessage message)
        {
            Log("OnWriterCommandResult");
        }

        public virtual void OnWriterEvent(ProtocolMessage message)
        {
            Log("OnWriterEvent");
        }

        public virtual void OnWriterCommand(ProtocolMessage message)
        {
            Log("OnWriterCommand");
        }

        /// <summary>
        /// Stops the timer only. The current state stays in place.
        /// </summary>
        public override void OnStop()
        {
            Logger.Log("OnStop in " + Name, LogLevel.Debug);

            StopTimer();
        }

        /// <summary>
        /// Takes one entry off the reader queue if any is waiting. Only a disconnect or an ongoing
        /// disconnect stops the timer and is passed up. Other events are dropped here.
        /// </summary>
        public virtual void OnReaderEvent(ProtocolMessage message)
        {
            if (!ProtocolContext.IsReaderQueueEmpty)
            {
                ProtocolContext.ReadReaderQueue();
            }

            if (message.MessageType == ProtocolMessageType.Disconnecting || message.MessageType == ProtocolMessageType.Disconnected)
            {
                StopTimer();

                PutUp(message);
            }
        }

        /// <summary>
        /// The logger is shared by every Profibus data-link state.
        /// </summary>
        private static readonly ILogger Logger = LoggerManager.GetLogger("ProfibusDataLinkStateBase");
    }
}
