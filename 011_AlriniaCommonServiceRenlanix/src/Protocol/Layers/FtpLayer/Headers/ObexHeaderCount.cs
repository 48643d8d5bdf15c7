namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Count Header = 0xC0
    /// This header specifies the number of objects connected to by putting this succession
    /// of data packets. Optionally, this header MAY be used in the Connect request to
    /// inform a server of the number of objects that will be pushed duringthe session
    /// </summary>
    class ObexHeaderCount : ObexHeader
    {
        public ObexHeaderCount() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Count;
        }

        /// <summary>
        /// Four-byte class: parsing needs five bytes from the ID on and consumes exactly five, e.g.
        /// C0 00 00 00 02 gives 2.
        /// </summary>
        public ObexHeaderCount(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public uint Data
        {
            get => ValueAsUInt32;
            set => ValueAsUInt32 = value;
        }
    }
}
