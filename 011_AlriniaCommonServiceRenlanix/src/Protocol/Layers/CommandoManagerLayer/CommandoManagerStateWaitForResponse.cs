/*
 * Waits for the response telegram with function code 2 for the command parameter at the head of
 * the queue. Byte 9 holds the result. An error result removes the head, sends the next queued
 * message or returns to idle, and still lets the telegram go up. On success, byte 9 is cleared,
 * the telegram is kept as ResponseMessage for the start-monitoring state, and a start-monitoring
 * request is sent down. Writer data messages are held back through Add; other messages pass
 * through in both directions.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    internal class CommandoManagerStateWaitForResponse : CommandoManagerStateBase
    {

        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CommandoManagerStateWaitForResponse));

        public CommandoManagerStateWaitForResponse(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Only successful head-of-queue responses are consumed here. All others, including failed
        /// responses, continue up.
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
            // The length check protects the Data[1] and Data[2] reads; null or shorter payloads
            // are never treated as parameter responses.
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

            if (!IsCorresspondingFunctionCode(message.Data[2], 2))
            {
                return false;
            }

            // Ten bytes are required because the result is read from index 9.
            if (message.Data.Length < 10)
            {
                return false;
            }

            // Response telegrams carry the object id at offset 5.
            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 5);
            if (IsTheFirstMessageInTheQueue(objId))
            {
                // On error the method returns false, so OnReaderQueue forwards the failed response
                // up after the next command has already been sent.
                if (RenlanixCommandParameterResponse.IsErrorResult(GetResult(message)))
                {
                    Logger.Log($"CommandoParameter <{objId}> wasn't successfully written", LogLevel.Debug);

                    RemoveFirst();
                    // When the queue still holds a message, SendNextCommando stays in this state,
                    // because that message also awaits a function code 2 response.
                    SendNextCommando();
                    return false;
                }

                Logger.Log($"CommandoParameter <{objId}> was successfully written", LogLevel.Debug);
                var startMonitoringMessage = CreateStartAboMessage(objId);
                // Clearing byte 9 makes the stored telegram carry 0 unless a later state writes an
                // error code into it.
                ResetResult(message);
                // The state is changed before the start request goes down, so the new state with
                // its ResponseMessage is already in place when the request is sent.
                ChangeState(new CommandoManagerStateWaitForStartMonitoringMessage(ProtocolContext)
                {
                    ResponseMessage = message
                });
                ForwardDown(startMonitoringMessage);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null message. A non-null message needs at least 10
        /// data bytes, which IsCommandoParameterResponse has checked.
        /// </summary>
        private void ResetResult([Alrinia.Client.Modules.Utils.Common.Logic.Attributes.NotNull] ProtocolMessage message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException(nameof(message));
            }

            message.Data[9] = 0;
        }

        /// <summary>
        /// Casts the single byte at index 9, unlike the monitoring states, which read a 16-bit
        /// value from offset 7.
        /// </summary>
        private RenlanixCommandParameterValue GetResult(ProtocolMessage message)
        {
            return (RenlanixCommandParameterValue)message.Data[9];
        }

        /// <summary>
        /// With an empty queue the manager goes idle; otherwise the head message is forwarded down
        /// without a state change.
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
        }

        /// <summary>
        /// Writer data is held back through Add while a response is awaited; other message types go
        /// straight down.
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
