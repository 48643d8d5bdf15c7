/*
 * Builds the state a Dl protocol layer starts in, using that layer's IDlProtocolContext.
 */
#region Using Statement

using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
    public interface IDlStateInitilizer<TRequestMessage, TResponseMessage>
    {
        IProtocolLayerState<TRequestMessage, TResponseMessage> CreateInitState(IDlProtocolContext<TRequestMessage, TResponseMessage> dlProtocolContext);
    }
}
