/*
 * Waits for the function code 16 response to the stop-monitoring request for the parameter at the
 * head of the queue; whether its byte 7 equals 170 only affects a log line. On that response, or
 * on a timer event, the head is removed. The next queued message is then sent and the state
 * switches to WaitForResponse, or the manager goes idle when the queue is empty. Writer data is
 * held back through Add meanwhile, and all unmatched traffic is forwarded up.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    internal class CommandoManagerStateWaitForStopMonitoringMessage : CommandoManagerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CommandoManagerStateWaitForStopMonitoringMessage));

        public CommandoManagerStateWaitForStopMonitoringMessage(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) 
            : base(protocolContext)
        {
        }


        public override void OnReaderQueue(ProtocolMessage message)
        {
            // The message type label is used only for the debug log.
            var info = message.MessageType == ProtocolMessageType.Data ? "data" : "other";
            Logger.Log($"{Name} : OnReaderData Task-Id: {System.Threading.Tasks.Task.CurrentId}...{info}", LogLevel.Debug);
            ProtocolContext.ReadReaderQueue();
            if (message.MessageType == ProtocolMessageType.Data && IsCommandParameterMonitoringStatus(message))
            {
                return;
            }

            Logger.Log("after check", LogLevel.Debug);
            ForwardUp(message);
        }

        /// <summary>
        /// Only response telegrams can be consumed here; monitoring updates still arriving for the
        /// object id are forwarded up.
        /// </summary>
        private bool IsCommandParameterMonitoringStatus(ProtocolMessage message)
        {
            // Null or short payloads are not consumed, which keeps the Data[1] and Data[2] reads
            // in range.
            if (message.Data == null || message.Data.Length < 3)
            {
                return false;
            }

            var responseType = RenlanixProtocolHelper.GetResponseType(message);
            return responseType == DataMappingLayer.ProtocolParts.RenlanixTelegrammServiceType.Response
                   && IsCommandoParameterResponse(message);
        }

        private bool IsCommandoParameterResponse(ProtocolMessage message)
        {
            if (!IsCommandParameter(message.Data[1]))
            {
                return false;
            }


            if (!IsCorresspondingFunctionCode(message.Data[2], 16))
            {
                return false;
            }

            // Eight bytes ensure that index 7 exists for the status check.
            if (message.Data.Length < 8)
            {
                return false;
            }

            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            Logger.Log($"Obj-ID: {objId}", LogLevel.Debug);
            Logger.Log($"First Obj-ID: {GetObjectIdOfFirstMessage()}", LogLevel.Debug);
            // A response for any object id other than the head is forwarded up, and the state
            // keeps waiting.
            if (IsTheFirstMessageInTheQueue(objId))
            {
                // A failed stop is only logged; the queue advances either way.
                if (message.Data[7] != 170) // AA
                {
                    Logger.Log($"CommandoParameter StopAsync Monitoring Commando <{objId}> wasn't successfully written", LogLevel.Debug);
                }

                RemoveFirst();
                SendNextCommando();
                return true;
            }

            return false;
        }

        /// <summary>
        /// A timeout advances the queue just as a stop response would, without any status check.
        /// </summary>
        public override void OnTimer()
        {
            Logger.Log($"{Name}: OnTimer", LogLevel.Debug);
            RemoveFirst();
            SendNextCommando();
        }

        /// <summary>
        /// Writer data messages are held back through Add; other message types go straight down.
        /// </summary>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            ProtocolContext.ReadWriterQueue();
            if (message.MessageType == ProtocolMessageType.Data)
            {
                OnWriterData(message);
                return;
            }

            ForwardDown(message);
        }

        private void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnWriterData Task-Id: {System.Threading.Tasks.Task.CurrentId}", LogLevel.Debug);
            message.MessageType = ProtocolMessageType.Data;
            Add(message);
        }

        /// <summary>
        /// With an empty queue the manager goes idle instead of sending anything.
        /// </summary>
        private void SendNextCommando()
        {
            if (IsEmpty())
            {
                ChangeState(new CommandoManagerStateIdle(ProtocolContext));
                return;
            }

            // The state is changed before the head message goes down, so WaitForResponse is
            // already active when the message is sent.
            ChangeState(new CommandoManagerStateWaitForResponse(ProtocolContext));
            var dataAppMessage = GetFirstMessage();
            ForwardDown(dataAppMessage);
        }
    }
}
