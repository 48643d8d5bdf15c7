/*
 * Type header (id 0x42, a byte sequence) holding ASCII text. The setter appends a null terminator
 * and the getter trims trailing nulls, so "ab" is stored as 61 62 00 after the length bytes.
 */
using System;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    internal class ObexHeader_Type : ObexHeader
    {
        public ObexHeader_Type()
            : base()
        {
            m_HeaderId = ObexHeaderIdEnum.Type;
        }

        public ObexHeader_Type(byte[] raw)
            : base()
        {
            this.Parse(raw, 0);
        }

        public string Data
        {
            get { return System.Text.Encoding.ASCII.GetString(ValueAsByteSeq).TrimEnd('\0'); }
            set { ValueAsByteSeq = System.Text.Encoding.ASCII.GetBytes(value + "\0"); }
                
        }
    }
}
