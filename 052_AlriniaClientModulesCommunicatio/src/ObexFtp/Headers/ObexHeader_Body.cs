/*
 * Body header for one chunk of object data. Length returns the raw big-endian length field, which
 * also counts the id and length bytes, so 3 data bytes give 6, while Data returns only those 3
 * bytes.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Body : ObexHeader
    {
        public ObexHeader_Body()
            : base()
        {
            m_HeaderId = ObexHeader.ObexHeaderIdEnum.Body;
        }

        public ObexHeader_Body(byte[] raw)
            : base()
        {
            this.Parse(raw, 0);
        }

        public ushort Length
        {
            get { return (ushort)(m_HeaderValue[0] << 8 | m_HeaderValue[1]); }
        }

        public byte[] Data
        {
            get { return ValueAsByteSeq; }
            set { ValueAsByteSeq = value; }
        }
    }
}
