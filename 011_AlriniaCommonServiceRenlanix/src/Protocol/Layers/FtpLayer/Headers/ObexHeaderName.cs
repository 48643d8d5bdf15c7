namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX Header Name = 0x01
    /// This header specifies the name of the object to be pushed. The naming format is
    /// dependent on the application usage and what is appropriate for the service being used.
    /// </summary>
    class ObexHeaderName : ObexHeader
    {
        public ObexHeaderName() : base()
        {
            MHeaderId = ObexHeaderIdEnum.Name;
        }

        public ObexHeaderName(byte[] raw) : base()
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Setting n characters allocates 2n+4 value bytes: two for the length, 2n for the text and
        /// two for the terminator.
        /// </summary>
        public string Data
        {
            get => ValueAsString;
            set => ValueAsString = value;
        }
    }
}
