namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Header ObjectClass = 0x4F
    /// This header specifies the OBect Class of a specific object.  For ImagePush, this
    /// header is required at lease once, in the first Put request.
    /// </summary>
    class ObexHeaderObjectClass : ObexHeader
    {
        public ObexHeaderObjectClass() : base()
        {
            MHeaderId = ObexHeaderIdEnum.ObjectClass;
        }

        public ObexHeaderObjectClass(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Kept as bytes, not text. The wire length also counts the ID and two length bytes, so a
        /// 5-byte class is sent with length 8.
        /// </summary>
        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
