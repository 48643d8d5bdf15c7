/*
 * Authentication-response header kept as a length-prefixed byte sequence; setting Data writes a
 * prefix of payload length plus 3, so 16 payload bytes give 19.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_AuthResponse : ObexHeader
    {
        public ObexHeader_AuthResponse()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.AuthenticateResponse;
        }

        public ObexHeader_AuthResponse(byte[] raw)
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
