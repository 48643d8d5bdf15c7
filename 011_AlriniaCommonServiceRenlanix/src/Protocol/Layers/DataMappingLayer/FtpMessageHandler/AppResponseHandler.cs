/*
 * Common base for response handlers. Every Handle override calls through ProtocolContext, so it
 * must be set first, as the factories do before returning a handler.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal abstract class AppResponseHandler : IMessageHandler
    {
        public ITopProtocolContext<ProtocolMessage, ProtocolMessage> ProtocolContext { get; set; }
        public abstract void Handle(object message);
    }
}
