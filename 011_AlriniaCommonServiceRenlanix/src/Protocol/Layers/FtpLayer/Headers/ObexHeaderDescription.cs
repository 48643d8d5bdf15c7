/*
 * Holds a description as big-endian UTF-16 text behind a two-byte length.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    class ObexHeaderDescription : ObexHeader
    {
        public ObexHeaderDescription() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Description;
        }

        public ObexHeaderDescription(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public string Data
        {
            get => ValueAsString;
            // For "AB", the setter writes length 9: 5 + 2 × 2.
            set => ValueAsString = value;
        }
    }
}
