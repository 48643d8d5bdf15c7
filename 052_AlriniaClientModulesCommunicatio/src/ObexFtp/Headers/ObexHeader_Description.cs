/*
 * Description header carrying UTF-16 big-endian text behind a length prefix; null or empty text
 * stores only the prefix, holding 3.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Description : ObexHeader
    {
        public ObexHeader_Description()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Description;
        }

        public ObexHeader_Description(byte[] raw)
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
