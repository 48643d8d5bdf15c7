using System;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    /// <summary>
    /// Small helpers the protocol layer states share: logging of telegram bytes, emptying a
    /// context's queues, and whether the link is a Bluetooth interface (long FTP packets).
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// Set by the application when the protocol runs over a Bluetooth interface; other links
        /// get the short FTP packet length.
        /// </summary>
        public static bool IsBluetoothInterface { get; set; }

        /// <summary>
        /// Hex pairs joined by dashes, e.g. "0A-FF"; null gives "null".
        /// </summary>
        public static string BytesToString(byte[] data)
        {
            return data == null ? "null" : BitConverter.ToString(data);
        }

        /// <summary>
        /// Drops everything still waiting in the reader queue of the context.
        /// </summary>
        public static void ClearReader<TRequestMessage, TResponseMessage>(IProtocolContext<TRequestMessage, TResponseMessage> context)
        {
            context?.ClearReaderQueue();
        }

        /// <summary>
        /// Drops everything still waiting in the writer queue of the context.
        /// </summary>
        public static void ClearWriter<TRequestMessage, TResponseMessage>(IProtocolContext<TRequestMessage, TResponseMessage> context)
        {
            context?.ClearWriterQueue();
        }
    }
}
