namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// OBEX End-of-Body
    /// This header specifies the final "chunk" of object data.
    /// </summary>
    class ObexHeaderEndOfBody : ObexHeaderBody
    {
        /// <summary>
        /// base() first sets the Body ID, which is overwritten here. Data and Length are inherited
        /// unchanged.
        /// </summary>
        public ObexHeaderEndOfBody() : base()
        {
            MHeaderId = ObexHeaderIdEnum.EndOfBody;
        }

        public ObexHeaderEndOfBody(byte[] raw) : base()
        {
            Parse(raw, 0);
        }
    }
}
