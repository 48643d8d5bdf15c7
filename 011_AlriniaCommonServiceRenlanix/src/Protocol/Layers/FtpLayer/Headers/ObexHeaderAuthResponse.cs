/*
 * Holds an authentication response as an opaque, length-prefixed byte sequence selected by top
 * bits 0x40.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// Authentication responses; see OBEX spec; values are opaque.
    /// </summary>
    class ObexHeaderAuthResponse : ObexHeader
    {
        public ObexHeaderAuthResponse() : base()
        {
            // ParseToList matches incoming id bytes against this id.
            MHeaderId = ObexHeaderIdEnum.AuthenticateResponse;
        }

        public ObexHeaderAuthResponse(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public byte[] Data
        {
            // Returns only the bytes after the two-byte length.
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
