/*
 * Context a protocol layer works through: PutUp passes a response message and PutDown a request
 * message, a reader queue and a writer queue can each be peeked, read, tested for emptiness and
 * cleared, a timer is started in milliseconds and stopped, ChangeState swaps the layer state, and
 * SharedObject holds one untyped value.
 */
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.Context
{
    public interface IProtocolContext<TRequestMessage, TResponseMessage>
    {
        void PutUp(TResponseMessage message);
        void PutDown(TRequestMessage message);

        TResponseMessage PeekReaderQueue();
        TResponseMessage ReadReaderQueue();

        TRequestMessage PeekWriterQueue();
        TRequestMessage ReadWriterQueue();

        bool IsWriterQueueEmpty { get; }
        bool IsReaderQueueEmpty { get; }

        void StartTimer(int msec);
        void StopTimer();

        void ChangeState(IProtocolLayerState<TRequestMessage, TResponseMessage> state);

        void ClearQueues();
        void ClearReaderQueue();
        void ClearWriterQueue();

        object SharedObject { get; set; }
    }

}
