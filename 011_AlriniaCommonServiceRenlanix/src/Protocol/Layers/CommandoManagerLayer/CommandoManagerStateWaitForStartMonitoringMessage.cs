/*
 * Waits for the function code 15 response to the start-monitoring request for the parameter at the
 * head of the queue. ResponseMessage holds the parameter response from the previous state. Byte 7
 * equal to 170 moves on to the completion wait with a restarted timer; any other value sets an
 * error code in ResponseMessage, forwards it and advances the queue. If a monitoring update with
 * value 0 arrives first, ResponseMessage goes up and the state switches to one that waits for the
 * late start response. Writer data is held back through Add; unrelated traffic passes through.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    internal class CommandoManagerStateWaitForStartMonitoringMessage : CommandoManagerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CommandoManagerStateWaitForStartMonitoringMessage));
        public CommandoManagerStateWaitForStartMonitoringMessage(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Set by the response state. SetError writes to its Data[9], so it must be set before a
        /// failing start response arrives.
        /// </summary>
        public ProtocolMessage ResponseMessage { get; set; }

        /// <summary>
        /// Reader messages are taken with ReadReaderQueue first; unmatched messages and non-data
        /// messages are forwarded up.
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
            // Response telegrams go to the start-response check and monitoring telegrams to the
            // update check; other service types pass up.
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

            // Ten bytes are needed so that GetValue has the two bytes at offsets 7 and 8.
            if (message.Data.Length < 10)
            {
                return false;
            }

            var objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            if (IsTheFirstMessageInTheQueue(objId))
            {
                // With value 0, ResponseMessage goes up now, and the next state only waits for the
                // start response in order to stop monitoring.
                if ((short) GetValue(message) == 0)
                {
                    ForwardUp(ResponseMessage);
                    ChangeState(new CommandoManagerStateWaitForStartMonitoringAfterCompletedMessage(ProtocolContext));
                    return true;
                }
                // Other values are consumed without effect while the start response is still
                // outstanding.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes the value the same way as the completion state: bytes from offset 7 to the
        /// second-last byte, with the first two read as a machine-order Int16. With bytes 7 and 8
        /// both 0x00, the value is 0 and the early path runs.
        /// </summary>
        private static RenlanixCommandParameterValue GetValue(ProtocolMessage message)
        {
            var data = message.Data;

            var valueBytes = new byte[data.Length - 8];
            System.Array.Copy(data, 7, valueBytes, 0, valueBytes.Length);

            return (RenlanixCommandParameterValue)System.BitConverter.ToInt16(valueBytes, 0);
        }


        private bool IsCommandoParameterResponse(ProtocolMessage message)
        {
            if (!IsCommandParameter(message.Data[1]))
            {
                return false;
            }

            if (!IsCorresspondingFunctionCode(message.Data[2], 15))
            {
                return false;
            }

            // Eight bytes ensure that the status byte at index 7 exists.
            if (message.Data.Length < 8)
            {
                return false;
            }

            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            if (IsTheFirstMessageInTheQueue(objId))
            {
                if (message.Data[7] != 170) // AA
                {
                    Logger.Log($"CommandoParameter <{objId}> wasn't successfully written", LogLevel.Debug);

                    // The head is removed before SendNextCommando, so the next queued message is
                    // the one that gets sent.
                    RemoveFirst();
                    // Byte 9 of ResponseMessage becomes 2, replacing the 0 that ResetResult wrote
                    // in the response state.
                    SetError(ResponseMessage);
                    ForwardUp(ResponseMessage);
                    SendNextCommando();
                    return true;
                }

                Logger.Log($"CommandoParameter Monitoring <{objId}> was successfully started", LogLevel.Debug);
                // The timer restarts with WaitForResponseTimer before the state starts waiting for
                // the completion update.
                StopTimer();
                StartTimer(WaitForResponseTimer);
                // ResponseMessage is handed on because the completion state forwards it and reads
                // its object id on timeout.
                ChangeState(new CommandoManagerStateWaitForCompletedEvent(ProtocolContext) { ResponseMessage = ResponseMessage });

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets in the event the information that no data were received and that a failure occurred
        /// </summary>
        private static void SetError(ProtocolMessage responseMessage)
        {
            // The failure code here is 2, whereas the completion state writes 170 into the same
            // byte.
            responseMessage.Data[9] = 2;
        }

        /// <summary>
        /// A non-empty queue sends its head and switches to WaitForResponse, because only that
        /// state checks for the function code 2 response the new message gets.
        /// </summary>
        private void SendNextCommando()
        {
            if (IsEmpty())
            {
                ChangeState(new CommandoManagerStateIdle(ProtocolContext));
                return;
            }

            var dataAppMessage = GetFirstMessage();
            ForwardDown(dataAppMessage);
            ChangeState(new CommandoManagerStateWaitForResponse(ProtocolContext));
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
