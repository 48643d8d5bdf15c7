/*
 * Time header whose value is handled as an opaque byte sequence; Data gives the bytes after the
 * length prefix without interpreting them.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Time : ObexHeader
    {
        public ObexHeader_Time()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Time;
        }

        public ObexHeader_Time(byte[] raw)
            : base()
        {
            this.Parse(raw, 0);
        }

        public byte[] Data
        {
            get { return ValueAsByteSeq; }
            set { ValueAsByteSeq = value; }
        }
    }
}
