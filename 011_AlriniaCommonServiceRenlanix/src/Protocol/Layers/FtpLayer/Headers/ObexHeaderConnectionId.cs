/*
 * Holds the connection id as a four-byte big-endian value. The top bits of 0xCB select
 * FourByteQuantity.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    class ObexHeaderConnectionId : ObexHeader
    {
        public ObexHeaderConnectionId() : base()
        {
            MHeaderId = ObexHeaderIdEnum.ConnectionId;
        }

        public ObexHeaderConnectionId(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public uint Data
        {
            // Bytes 00 00 01 02 read as 258.
            get => ValueAsUInt32;
            set => ValueAsUInt32 = value;
        }
    }
}
