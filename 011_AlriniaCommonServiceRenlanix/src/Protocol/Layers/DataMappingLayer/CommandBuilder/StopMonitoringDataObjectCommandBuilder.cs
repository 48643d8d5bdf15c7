/*
 * Wraps the stop-monitoring bytes from the inherited CreateStopMonitoring in a Data message that
 * carries the command's id.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class StopMonitoringDataObjectCommandBuilder : MonitoringDataObjectCommandBuilder
    {
        public override ProtocolMessage Build(IAppCommand deviceCommand)
        {
            // Only the data object id and type are taken from the command, and its CommandId is
            // copied onto the message.
            var command = deviceCommand as AppCommandStopMonitoring;
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateStopMonitoring(command.DataObjectId, command.DataObjectType),
                CommandId = deviceCommand.CommandId
            };
        }
    }
}
