namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.Context
{
    /// <summary>
    /// Context for a connection oriented device type.
    /// </summary>
    /// <typeparam name="TRequestMessage"></typeparam>
    /// <typeparam name="TResponseMessage"></typeparam>
    public interface IDlProtocolContext<TRequestMessage, TResponseMessage> : IProtocolContext<TRequestMessage, TResponseMessage>
    {
        /// <summary>
        /// Adds raw byte I/O with read timeouts to the queue, timer and state handling of
        /// IProtocolContext.
        /// </summary>
        void WriteBytes(byte[] data);
        void WriteByte(byte data);
        void ReadBytes(int size, int timeout);
        void ReadByte();
        void ReadByte(int timeout);
        /// <summary>
        /// Returns whether a pending read was cancelled.
        /// </summary>
        bool CancelRead();
        bool IsDisconnecting { get; }
    }
}
