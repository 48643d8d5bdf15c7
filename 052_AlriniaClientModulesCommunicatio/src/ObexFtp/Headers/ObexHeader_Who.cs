/*
 * Who header whose value is a length-prefixed byte sequence, exposed through Data without the
 * prefix.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Who : ObexHeader
    {
        public ObexHeader_Who()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Who;
        }

        public ObexHeader_Who(byte[] raw)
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
