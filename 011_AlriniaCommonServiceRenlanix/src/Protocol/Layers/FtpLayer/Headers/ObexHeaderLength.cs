namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// This header specifies the length of the object in bytes.
    /// </summary>
    class ObexHeaderLength : ObexHeader
    {
        public ObexHeaderLength() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Length;
        }

        public ObexHeaderLength(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Object size as a big-endian uint, e.g. 1024 is stored as 00 00 04 00.
        /// </summary>
        public uint Data
        {
            get => ValueAsUInt32;
            set => ValueAsUInt32 = value;
        }
    }
}
