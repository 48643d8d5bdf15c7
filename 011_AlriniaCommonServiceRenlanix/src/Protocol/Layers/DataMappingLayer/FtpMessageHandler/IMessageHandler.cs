/*
 * Handles one message passed as object, through a settable top-layer context whose request and
 * response types are both ProtocolMessage.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal interface IMessageHandler
    {
        ITopProtocolContext<ProtocolMessage, ProtocolMessage> ProtocolContext { get; set; }
        void Handle(object message);
    }
}
