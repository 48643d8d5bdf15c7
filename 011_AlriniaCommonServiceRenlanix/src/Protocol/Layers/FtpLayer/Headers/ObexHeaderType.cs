using System;
using System.Text;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// This header specifies the type of object being pushed (e.g. text versus image versus
    /// video). Any aspect of the object which can be determined from the requested object
    /// name should not be encoded in this header. Specifying common Object Types can
    /// increase the speed of object data processing.For example, objects can be dispatched
    /// immediately upon receipt for presentation to the user.
    /// </summary>
    class ObexHeaderType : ObexHeader
    {
        public ObexHeaderType() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Type;
        }

        public ObexHeaderType(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// UTF-8 rather than the UTF-16 used by text headers, because 0x42 is a byte-sequence ID.
        /// The payload is the encoded text with no further framing.
        /// </summary>
        public string Data
        {
            get => System.Text.Encoding.UTF8.GetString(ValueAsByteSeq, 0, ValueAsByteSeq.Length).TrimEnd('\0');
            // A zero byte is appended so the text goes out null-terminated. A null value
            // concatenates as empty and gives the single zero byte.
            set => ValueAsByteSeq = System.Text.Encoding.UTF8.GetBytes(value + "\0");
        }
    }
}
