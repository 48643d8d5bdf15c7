/*
 * Object-class header kept as a length-prefixed byte sequence; Data returns a new copy of the
 * payload, so changing that copy leaves the header unchanged.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_ObjectClass : ObexHeader
    {
        public ObexHeader_ObjectClass()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.ObjectClass;
        }

        public ObexHeader_ObjectClass(byte[] raw)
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
