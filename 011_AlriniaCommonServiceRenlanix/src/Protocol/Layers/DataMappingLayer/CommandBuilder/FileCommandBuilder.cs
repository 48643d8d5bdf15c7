/*
 * Wraps an AppFtpCommand in a Data-type message with the Ftp subtype and no Data, passing the
 * command itself in Tag so a later stage can act on it. Other command types yield null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class FileCommandBuilder : IProtocolMessageBuilder
    {
        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            if (!(deviceCommand is AppFtpCommand))
                return null;

            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.Ftp,
                Tag = deviceCommand,
                CommandId = deviceCommand.CommandId
            };
        }
    }
}
