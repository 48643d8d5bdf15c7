/*
 * End-of-body header that reuses Body's Data and Length and differs only in its id; as an
 * ObexHeader_Body it also matches type checks for Body.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_EndOfBody : ObexHeader_Body
    {
        public ObexHeader_EndOfBody() : base()
        {
            m_HeaderId = ObexHeaderIdEnum.EndOfBody;
        }

        public ObexHeader_EndOfBody(byte[] raw) : base()
        {
            this.Parse(raw, 0);
        }
    }
}
