/*
 * Mutable message passed between protocol layers and their states. Data holds the raw bytes, and
 * MessageType decides which handler processes the message.
 */
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    public class ProtocolMessage
    {
        public uint MessageId { get; set; }
        public ProtocolMessageType MessageType { get; set; }
        public ProtocolMessageSubType MessageSubType { get; set; }
        public uint CommandId { get; set; }
        public bool IsError { get; set; }
        public object Tag { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Returns the hex form of Data followed by the message type when Data has bytes. Otherwise
        /// it falls back to object.ToString, which gives the type name.
        /// </summary>
        public override string ToString()
        {
            if (Data != null && Data.Length > 0)
            {
                var dataString = IoUtils.ByteArrayToHexString(Data);
                dataString = string.Format("{0} {1}", dataString, MessageType);
                return dataString;
            }
            return base.ToString();
        }
    }
}
