namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Body
    /// This header specifies OBEX data, part (versus all) of an object, that immediately
    /// preceding a "last packet".
    /// </summary>
    class ObexHeaderBody : ObexHeader
    {
        public ObexHeaderBody() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Body;
        }

        public ObexHeaderBody(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// This is the full wire size from the prefix, ID and prefix included. The payload is this
        /// minus three, e.g. 01 06 gives 262, so 259 data bytes.
        /// </summary>
        public ushort Length
        {
            get
            {
                return (ushort)((MHeaderValue[0] << 8) | MHeaderValue[1]);
            }
        }

        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
