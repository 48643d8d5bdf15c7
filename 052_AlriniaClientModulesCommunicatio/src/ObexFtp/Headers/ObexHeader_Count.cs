/*
 * Count header holding a four-byte big-endian number; Data yields 0 when fewer than four value
 * bytes are present.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Count : ObexHeader
    {
        public ObexHeader_Count()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Count;
        }

        public ObexHeader_Count(byte[] raw)
            : base()
        {
            this.Parse(raw, 0);
        }

        public uint Data
        {
            get { return ValueAsUInt32; }
            set { ValueAsUInt32 = value; }
        }
    }
}
