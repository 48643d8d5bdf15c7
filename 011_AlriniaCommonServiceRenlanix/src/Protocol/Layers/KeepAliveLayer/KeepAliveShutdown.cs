/*
 * Declares a keep-alive state that adds nothing to KeepAliveStateBase: its constructor only passes
 * the protocol context to the base, so all behaviour is inherited.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.KeepAliveLayer
{
    /// <summary>
    /// The keep alive shutdown state.
    /// </summary>
    internal class KeepAliveShutdown : KeepAliveStateBase
    {
        public KeepAliveShutdown(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {

        }
    }
}
