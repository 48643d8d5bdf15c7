/*
 * Handles a completion update that arrived before the start-monitoring response. The state waits
 * for the function code 15 response for the head-of-queue object id, then sends a stop-monitoring
 * request and moves to the stop-monitoring wait state. Monitoring updates with function code 17
 * for that object id are consumed without action, so the previous state's forwarded
 * ResponseMessage is not followed by another one. Writer data messages are held back through Add,
 * and all other traffic passes through unchanged.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    internal class CommandoManagerStateWaitForStartMonitoringAfterCompletedMessage : CommandoManagerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CommandoManagerStateWaitForStartMonitoringAfterCompletedMessage));

        public CommandoManagerStateWaitForStartMonitoringAfterCompletedMessage(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Only the two telegram kinds matched below are consumed; anything else is forwarded up.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderData Task-Id: {System.Threading.Tasks.Task.CurrentId}", LogLevel.Debug);
            ProtocolContext.ReadReaderQueue();
            if (message.MessageType == ProtocolMessageType.Data && IsCommandParameterStatus(message))
            {
                return;
            }

            ForwardUp(message);
        }

        private bool IsCommandParameterStatus(ProtocolMessage message)
        {
            // Null or short payloads are not consumed, which keeps the Data[1] and Data[2] reads
            // in range.
            if (message.Data == null || message.Data.Length < 3)
            {
                return false;
            }

            var responseType = RenlanixProtocolHelper.GetResponseType(message);
            // Telegrams are routed by service type: responses go to the start-response check,
            // monitoring telegrams go to the update check, and other types are not consumed.
            switch (responseType)
            {
                case DataMappingLayer.ProtocolParts.RenlanixTelegrammServiceType.Response:
                    return IsCommandoParameterResponse(message);
                case DataMappingLayer.ProtocolParts.RenlanixTelegrammServiceType.Monitoring:
                    return IsCommandoParameterUpdate(message);
                default:
                    return false;
            }
        }


        private bool IsCommandoParameterUpdate(ProtocolMessage message)
        {
            if (!IsCommandParameter(message.Data[1]))
            {
                return false;
            }

            if (!IsCorresspondingFunctionCode(message.Data[2], 17))
            {
                return false;
            }

            // Seven bytes suffice here because only the object id at offset 3 is used and no value
            // at offset 7 is read.
            if (message.Data.Length < 7)
            {
                return false;
            }

            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            // The update is consumed and ignored, because the previous state has already forwarded
            // ResponseMessage for this parameter.
            if (IsTheFirstMessageInTheQueue(objId))
            {
                return true;
            }

            return false;
        }

        private bool IsCommandoParameterResponse(ProtocolMessage message)
        {
            if (!IsCommandParameter(message.Data[1]))
            {
                return false;
            }

            // Byte 7 is not checked here, so any function code 15 response for the head object id
            // leads to stopping monitoring.
            if (!IsCorresspondingFunctionCode(message.Data[2], 15))
            {
                return false;
            }

            if (message.Data.Length < 7)
            {
                return false;
            }

            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            if (IsTheFirstMessageInTheQueue(objId))
            {
                // Monitoring is stopped right away without touching ResponseMessage. The state
                // change hands the stop response to the stop-monitoring state.
                var stopMessage = CreateStopAboMessage(objId);
                ForwardDown(stopMessage);
                ChangeState(new CommandoManagerStateWaitForStopMonitoringMessage(ProtocolContext));
                return true;
            }

            return false;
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
    }
}
