namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// Application parameter header
    /// This header specifies extended parameters of an operation.
    /// </summary>
    class ObexHeaderAppParameters : ObexHeader
    {
        public ObexHeaderAppParameters() : base()
        {
            MHeaderId = ObexHeaderIdEnum.AppParameters;
        }

        /// <summary>
        /// Parses from offset 0 and takes the ID from the first byte, so it is not forced to
        /// AppParameters.
        /// </summary>
        public ObexHeaderAppParameters(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        public byte[] Data
        {
            get => ValueAsByteSeq;
            set => ValueAsByteSeq = value;
        }
    }
}
