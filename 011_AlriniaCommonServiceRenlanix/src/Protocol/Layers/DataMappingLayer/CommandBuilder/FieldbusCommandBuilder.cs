/*
 * Wraps an AppCommandFieldbus in a Command-type message with the Modbus subtype and no Data,
 * passing the command itself in Tag for later handling. Other command types yield null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class FieldbusCommandBuilder : IProtocolMessageBuilder
    {
        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            if (!(deviceCommand is AppCommandFieldbus))
                return null;

            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Command,
                MessageSubType = ProtocolMessageSubType.Modbus,
                Tag = deviceCommand,
                CommandId = deviceCommand.CommandId
            };
        }
    }
}
