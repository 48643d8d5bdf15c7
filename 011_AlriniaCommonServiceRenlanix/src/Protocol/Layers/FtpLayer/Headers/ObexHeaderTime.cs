namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// This header specifies a 8 bytes time/date stamp. The time and date are encoded
    /// according to ISO 8601. The eight bytes of this header represent an octet string
    /// containing Basic Representation of dates and times, followed immediately by a basic (UTC)time indication.
    /// </summary>
    class ObexHeaderTime : ObexHeader
    {
        public ObexHeaderTime() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Time;
        }

        public ObexHeaderTime(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Raw stamp bytes with no date conversion here. The 0x44 ID puts the stamp in the
        /// length-prefixed byte-sequence encoding.
        /// </summary>
        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
