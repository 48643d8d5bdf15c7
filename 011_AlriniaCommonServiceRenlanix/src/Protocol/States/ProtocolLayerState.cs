/*
 * Generic base for protocol layer states. It holds the layer's context, gives empty start, timer
 * and stop hooks, and leaves reader and writer queue handling to each subclass.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
    public abstract class ProtocolLayerState<T, TRequestMessage, TResponseMessage> : 
        IProtocolLayerState<TRequestMessage, TResponseMessage>
    where T : IProtocolContext<TRequestMessage, TResponseMessage>
    {
        public T ProtocolContext { get; set; }

        public virtual string Name { get; set; }

        public virtual void OnStart()
        {
        }

        public virtual void OnTimer()
        {
        }

        public virtual void OnStop()
        {
        }

        public abstract void OnReaderQueue(TResponseMessage message);

        public abstract void OnWriterQueue(TRequestMessage message);
    }
}
