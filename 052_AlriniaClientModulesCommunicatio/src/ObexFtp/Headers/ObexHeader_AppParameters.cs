/*
 * Application-parameters header stored as a length-prefixed byte sequence; Data reads or writes
 * only the payload, and the raw constructor parses the header from offset 0.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_AppParameters : ObexHeader
    {
        public ObexHeader_AppParameters()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.AppParameters;
        }

        public ObexHeader_AppParameters(byte[] raw)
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
