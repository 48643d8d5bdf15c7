namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Header Target = 0x46
    /// This header specifies the name of the service that an operation is targeted to.
    /// </summary>
    class ObexHeaderTarget : ObexHeader
    {
        public ObexHeaderTarget() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Target;
        }

        public ObexHeaderTarget(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Kept as opaque bytes. An empty array still produces a header: the ID plus a length field
        /// of 3.
        /// </summary>
        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
