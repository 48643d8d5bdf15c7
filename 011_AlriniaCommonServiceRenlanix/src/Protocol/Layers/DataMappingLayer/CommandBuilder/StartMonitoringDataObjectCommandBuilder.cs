/*
 * Wraps the start-monitoring bytes from the inherited CreateStartMonitoring in a Data message that
 * carries the command's id.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class StartMonitoringDataObjectCommandBuilder : MonitoringDataObjectCommandBuilder
    {
        public override ProtocolMessage Build(IAppCommand deviceCommand)
        {
            // Only the data object id and type are taken from the command, and its CommandId is
            // copied onto the message.
            var command = deviceCommand as AppCommandStartMonitoring;
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateStartMonitoring(command.DataObjectId, command.DataObjectType),
                CommandId = deviceCommand.CommandId
            };
        }
    }
}
