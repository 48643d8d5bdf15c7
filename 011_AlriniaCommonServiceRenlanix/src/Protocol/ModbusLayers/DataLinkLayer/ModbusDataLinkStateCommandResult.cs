using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    internal class ModbusDataLinkStateCommandResult : ModbusDataLinkStateBase
    {
        public ModbusDataLinkStateCommandResult(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// An error result is taken off the queue, the failure goes up as failed data and the
        /// machine returns to the write state for the next request.
        /// </summary>
        public override void OnReaderCommandResult(ProtocolMessage message)
        {
            if (message.IsError)
            {
                Log(Name + ": OnError");

                ProtocolContext.ReadReaderQueue();

                PutUp(new ProtocolMessage { IsError = true, MessageType = ProtocolMessageType.Data });

                ChangeState(new ModbusDataLinkStateWriteData(ProtocolContext));
            }
            else
            {
                Log("OnReaderCommandResult");

                ProtocolContext.ReadReaderQueue();

                // The state is switched before the read is issued, so the arriving byte is
                // dispatched to the read state and not to this one.
                ChangeState(new ModbusDataLinkStateReadData(ProtocolContext));

                ReadByte();
            }
        }
    }
}
