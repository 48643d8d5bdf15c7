/*
 * Authentication-challenge header holding a byte sequence; Data hides the two length bytes, and
 * the byte-array constructor takes the id and length from the array through Parse.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_AuthChallenge : ObexHeader
    {
        public ObexHeader_AuthChallenge()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.AuthenticateChallenge;
        }

        public ObexHeader_AuthChallenge(byte[] raw)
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
