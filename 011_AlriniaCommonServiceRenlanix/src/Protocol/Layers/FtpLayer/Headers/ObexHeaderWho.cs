namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Header Who = 0x4A
    /// Identifies the OBEX peer for a specific service; may precede any operation addressed
    /// to a service,
    /// typical value is between 1 and 16 bytes (see specification)
    /// </summary>
    class ObexHeaderWho : ObexHeader
    {
        public ObexHeaderWho() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Who;
        }

        public ObexHeaderWho(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Peer identifier as opaque bytes. The buffer is reallocated only when the size changes,
        /// and the length prefix is rewritten on each set.
        /// </summary>
        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
