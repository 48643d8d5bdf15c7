/*
 * Base state for the Modbus data-link layer. It routes each queued message by its type to a
 * virtual reader or writer hook, and by default each hook only logs. Concrete states override the
 * hooks to form a cycle: write data, then wait for the command result, then read the reply, then
 * write again. Connection events and stopping are handled here for every state. Both stop and
 * disconnect stop the timer and send the layer back to the write-data state, so a new request
 * always starts from there.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    public class ModbusDataLinkStateBase : DlProtocolLayerState<ProtocolMessage, ProtocolMessage>
    {
        /// <summary>
        /// Prefixes the runtime type name, so the log shows the concrete state that handled the
        /// message. Info messages go to the info level, and everything else goes to debug.
        /// </summary>
        protected void Log(string msg, bool isInfo = false)
        {
            string logMsg = GetType().Name + ": " + msg;

            if (isInfo)
                Logger.LogInfo(logMsg);
            else
                Logger.Log(logMsg, LogLevel.Debug);
        }

        protected ModbusDataLinkStateBase(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Connected, Connecting, Disconnected, Disconnecting and Event messages all share
        /// OnReaderEvent, so connection changes are handled the same way in every state.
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

                // Any message type not listed above throws, so adding a new ProtocolMessageType
                // needs a case here and in OnWriterQueue.
                default:
                    throw new ArgumentOutOfRangeException();
            }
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

        public virtual void OnReaderCommandResult(ProtocolMessage message)
        {
            Log("OnReaderCommandResult");
        }

        public virtual void OnReaderData(ProtocolMessage message)
        {
            Log(string.Format("OnReaderData / Error: {0}", message.IsError));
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

        public virtual void OnWriterData(ProtocolMessage message)
        {
            Log("OnWriterData");
        }

        /// <summary>
        /// Leaves the layer in the write-data state, so the cycle restarts cleanly after a stop.
        /// </summary>
        public override void OnStop()
        {
            Logger.Log("OnStop in " + Name, LogLevel.Debug);

            StopTimer();

            ChangeState(new ModbusDataLinkStateWriteData(ProtocolContext));
        }

        /// <summary>
        /// Takes one entry off the reader queue if it is not empty. Only a disconnect or an ongoing
        /// disconnect then resets the state and passes the message up to the next layer. Connected,
        /// Connecting and plain Event messages stop here.
        /// </summary>
        public virtual void OnReaderEvent(ProtocolMessage message)
        {
            if (!ProtocolContext.IsReaderQueueEmpty)
            {
                ProtocolContext.ReadReaderQueue();
            }

            if (message.MessageType == ProtocolMessageType.Disconnecting || message.MessageType == ProtocolMessageType.Disconnected)
            {
                // The timer is stopped before the state change so that no pending timeout reaches
                // the new state.
                StopTimer();

                ChangeState(new ModbusDataLinkStateWriteData(ProtocolContext));

                PutUp(message);
            }
        }

        /// <summary>
        /// A single logger shared by all Modbus data-link states. Its name does not follow the
        /// class name, so filter the logs by that name.
        /// </summary>
        private static readonly ILogger Logger = LoggerManager.GetLogger("DlProtocolLayerStateBase");
    }
}
