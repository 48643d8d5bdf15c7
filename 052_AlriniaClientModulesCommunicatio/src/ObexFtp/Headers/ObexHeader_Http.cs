/*
 * HTTP header holding a raw byte sequence behind a two-byte length prefix, which Data strips on
 * read and adds on write.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Http : ObexHeader
    {
        public ObexHeader_Http()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.HTTP;
        }

        public ObexHeader_Http(byte[] raw)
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
