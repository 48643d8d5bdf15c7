/*
 * Produces a Data message of subtype UserLevel with no request bytes; the command object itself
 * travels in Tag, along with its id. Any IAppCommand is accepted without a type check.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class UserLevelCommandBuilder : IProtocolMessageBuilder
    {
        #region Implementation of IProtocolMessageBuilder

        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.UserLevel,
                Tag = deviceCommand,
                CommandId = deviceCommand.CommandId
            };
        }

        #endregion
    }
}
