namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// This header specifies a 4 bytes time/date stamp. This was deprecated in favor of ISO 8601 style stamps.
    /// </summary>
    class ObexHeaderTimeOld : ObexHeader
    {
        public ObexHeaderTimeOld() : base()
        {
            MHeaderId = ObexHeaderIdEnum.TimeOld;
        }

        public ObexHeaderTimeOld(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// 0xC4 falls in the four-byte class, so this stamp is a fixed four bytes with no length
        /// prefix.
        /// </summary>
        public uint Data
        {
            get => ValueAsUInt32;
            set => ValueAsUInt32 = value;
        }
    }
}
