/*
 * Connection-id header with a four-byte value that Data reads and writes big-endian, so 1 is
 * stored as 00 00 00 01 and Parse consumes 5 bytes.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_ConnectionId : ObexHeader
    {
        public ObexHeader_ConnectionId()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.ConnectionId;
        }

        public ObexHeader_ConnectionId(byte[] raw)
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
