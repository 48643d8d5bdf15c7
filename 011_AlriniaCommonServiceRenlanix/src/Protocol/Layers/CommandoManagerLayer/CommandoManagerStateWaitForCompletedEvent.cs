/*
 * Waits for a monitoring telegram with function code 17 for the command parameter at the head of
 * the queue, and keeps such telegrams from going up. A value of 0 or an error value forwards the
 * stored ResponseMessage up, sends a stop-monitoring request down, restarts the timer and moves to
 * the stop-monitoring wait state. Other values are consumed without a state change. A timer event
 * marks ResponseMessage as failed and takes the same exit. Writer data messages are held back
 * through Add rather than being sent down while this state is active.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.CommandoManagerLayer
{
    internal class CommandoManagerStateWaitForCompletedEvent : CommandoManagerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CommandoManagerStateWaitForCompletedEvent));

        public CommandoManagerStateWaitForCompletedEvent(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext)
        {
        }

        /// <summary>
        /// Response telegram handed over by the start-monitoring state and forwarded up on each
        /// exit. OnTimer reads its Data directly, so it must be set before any timer event reaches
        /// this state.
        /// </summary>
        public ProtocolMessage ResponseMessage { get; set; }

        /// <summary>
        /// Reader messages are taken with ReadReaderQueue first. Only matching command-parameter
        /// monitoring telegrams are consumed; everything else, including non-data messages, passes
        /// up unchanged.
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
            // The length check guards the Data[1] and Data[2] reads below; a null or shorter
            // payload counts as unrelated and goes up.
            if (message.Data == null || message.Data.Length < 3)
            {
                return false;
            }

            var responseType = RenlanixProtocolHelper.GetResponseType(message);
            return responseType == DataMappingLayer.ProtocolParts.RenlanixTelegrammServiceType.Monitoring
                   && IsCommandoParameterUpdate(message);
        }

        /// <summary>
        /// Returns true when the telegram belongs to the head-of-queue parameter and was consumed,
        /// even if its value is neither 0 nor an error; false lets OnReaderQueue forward it.
        /// </summary>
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

            // At least 10 bytes are needed so that GetValue's copy from offset 7 holds the two
            // bytes that BitConverter.ToInt16 reads.
            if (message.Data.Length < 10)
            {
                return false;
            }

            // In monitoring telegrams the object id starts at offset 3, whereas OnTimer reads it
            // from the stored response telegram at offset 5.
            uint objId = MapperHelper.GetDataObjectIdAsNumber(message.Data, 3);
            if (IsTheFirstMessageInTheQueue(objId))
            {
                var result = GetValue(message);
                // With value 0, ResponseMessage goes up with its byte 9 unchanged, which the
                // response state cleared to 0.
                if ((short)result == 0)
                {
                    ForwardUp(ResponseMessage);
                    // A stop request for this object id goes down, and the timer restarts with
                    // WaitForResponseTimer before the state waits for the stop response.
                    var abortMessage = CreateStopAboMessage(objId);
                    ForwardDown(abortMessage);
                    StopTimer();
                    StartTimer(WaitForResponseTimer);
                    ChangeState(new CommandoManagerStateWaitForStopMonitoringMessage(ProtocolContext));
                    return true;
                }

                // The error path differs from the 0 path only in SetError marking byte 9 of
                // ResponseMessage before it is forwarded.
                if (RenlanixCommandParameterResponse.IsErrorResult(result))
                {
                    SetError(ResponseMessage);
                    ForwardUp(ResponseMessage);
                    var abortMessage = CreateStopAboMessage(objId);
                    ForwardDown(abortMessage);
                    StopTimer();
                    StartTimer(WaitForResponseTimer);
                    ChangeState(new CommandoManagerStateWaitForStopMonitoringMessage(ProtocolContext));
                    return true;
                }

                // Any other value is consumed without a state change, so the state keeps waiting
                // for 0 or an error value.
                return true;
            }

            // Telegrams for an object id other than the head of the queue are passed up by
            // OnReaderQueue.
            return false;
        }

        public override void OnTimer()
        {
            Logger.Log($"{Name}: OnTimer", LogLevel.Debug);
            SetError(ResponseMessage);
            // ResponseMessage is a response telegram, so its object id is read at offset 5 rather
            // than 3.
            var objId = MapperHelper.GetDataObjectIdAsNumber(ResponseMessage.Data, 5);
            ForwardUp(ResponseMessage);
            Logger.Log($"{objId}: DataObjID", LogLevel.Debug);
            ProtocolMessage abortMessage = CreateStopAboMessage(objId);
            ForwardDown(abortMessage);
            ChangeState(new CommandoManagerStateWaitForStopMonitoringMessage(ProtocolContext));
        }

        /// <summary>
        /// Sets in the event the information that no data were received and that a failure occurred
        /// </summary>
        private static void SetError(ProtocolMessage responseMessage)
        {
            // The stored response is changed in place. Its payload has at least 10 bytes because
            // the response state only stores telegrams that passed its length-10 check.
            responseMessage.Data[9] = 170; // AA
        }

        /// <summary>
        /// Copies the bytes from offset 7 up to, but not including, the last byte, and reads the
        /// first two as a signed 16-bit value in machine byte order. For a 10-byte payload with
        /// bytes 7 and 8 equal to 0x05 and 0x00, the copy holds exactly those two bytes and a
        /// little-endian machine yields 5.
        /// </summary>
        private RenlanixCommandParameterValue GetValue(ProtocolMessage message)
        {
            byte[] data = message.Data;

            byte[] valueBytes = new byte[data.Length - 8];
            Array.Copy(data, 7, valueBytes, 0, valueBytes.Length);

            return (RenlanixCommandParameterValue)BitConverter.ToInt16(valueBytes, 0);
        }

        /// <summary>
        /// Writer data messages are held back through Add while a parameter is being handled; other
        /// message types go straight down.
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
