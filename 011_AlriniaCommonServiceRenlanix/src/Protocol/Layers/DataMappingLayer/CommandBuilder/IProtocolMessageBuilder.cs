/*
 * Builds a ProtocolMessage from an app command; the interface is internal to its assembly.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal interface IProtocolMessageBuilder
    {
        ProtocolMessage Build(IAppCommand deviceCommand);
    }
}
