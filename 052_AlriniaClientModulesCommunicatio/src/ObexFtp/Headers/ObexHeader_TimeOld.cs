/*
 * Older time header, read and written through Data as a four-byte big-endian unsigned number.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_TimeOld : ObexHeader
    {
        public ObexHeader_TimeOld()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.TimeOld;
        }

        public ObexHeader_TimeOld(byte[] raw)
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
