/*
 * Name header whose Data is UTF-16 big-endian text; setting "ab" stores length 9, four text bytes
 * and two trailing zero bytes.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Name : ObexHeader
    {
        public ObexHeader_Name()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Name;
        }

        public ObexHeader_Name(byte[] raw)
            : base()
        {
            this.Parse(raw, 0);
        }

        public string Data
        {
            get { return ValueAsString; }
            set { ValueAsString = value; }
        }
    }
}
