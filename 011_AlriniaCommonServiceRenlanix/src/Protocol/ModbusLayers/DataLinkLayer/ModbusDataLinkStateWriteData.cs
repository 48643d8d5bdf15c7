/*
 * First state of the Modbus data-link cycle. It sends the outgoing telegram and moves on to
 * waiting for the command result.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    internal class ModbusDataLinkStateWriteData : ModbusDataLinkStateBase
    {
        public ModbusDataLinkStateWriteData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnWriterData(ProtocolMessage message)
        {
            Log("OnWriterData: " + Helper.BytesToString(message.Data));

            Helper.ClearWriter(ProtocolContext);

            // The state is switched before WriteBytes, so the write's result is handled by the
            // command-result state and not by this one.
            ChangeState(new ModbusDataLinkStateCommandResult(ProtocolContext));

            WriteBytes(message.Data);
        }
    }
}
