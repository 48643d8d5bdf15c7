/*
 * Length header with a four-byte big-endian value; setting Data always makes the stored value four
 * bytes long.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Length : ObexHeader
    {
        public ObexHeader_Length()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Length;
        }

        public ObexHeader_Length(byte[] raw)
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
