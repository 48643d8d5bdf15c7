namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// This header specifies an alternate representation of the date in an existing http
    /// message. The bytes in this header are identical to the corresponding bytes in the http
    /// message.
    /// </summary>
    class ObexHeaderHttp : ObexHeader
    {
        public ObexHeaderHttp() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Http;
        }

        public ObexHeaderHttp(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// The payload passes as raw bytes with no text encoding in either direction. Every set
        /// rebuilds the length prefix.
        /// </summary>
        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
