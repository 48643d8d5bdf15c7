/*
 * Two one-way sinks, one adding requests to a writer queue and one adding responses to a reader
 * queue; both type parameters are contravariant.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public interface IMessageSinkDown<in TRequestMessage>
    {
        void AddToWriterQueue(TRequestMessage message);
    }

    public interface IMessageSinkUp<in TResponseMessage>
    {
        void AddToReaderQueue(TResponseMessage message);
    }
}
