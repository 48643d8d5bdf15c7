/*
 * Holds an authentication challenge as an opaque byte sequence. The id's top bits 0x40 select the
 * length-prefixed encoding.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// Authentication challenges; see OBEX spec; values are opaque
    /// </summary>
    class ObexHeaderAuthChallenge : ObexHeader
    {
        public ObexHeaderAuthChallenge() : base()
        {
            // ParseToList matches incoming id bytes against the id set here.
            MHeaderId = ObexHeaderIdEnum.AuthenticateChallenge;
        }

        public ObexHeaderAuthChallenge(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public byte[] Data
        {
            get => ValueAsByteSeq;
            // The setter writes length = payload + 3.
            set => ValueAsByteSeq = value;
        }
    }
}
