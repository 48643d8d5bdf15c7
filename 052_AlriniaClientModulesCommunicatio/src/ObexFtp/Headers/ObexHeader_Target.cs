/*
 * Target header with a byte-sequence value; when built from raw bytes its id is whatever raw[0]
 * holds, because Parse overwrites the id.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Target : ObexHeader
    {
        public ObexHeader_Target()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Target;
        }

        public ObexHeader_Target(byte[] raw)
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
