/*
 * Base for request telegrams whose payload holds only OBEX headers, stored as their concatenated
 * raw bytes from offset 0.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// ObxReqTelegram ist die Basisklasse aller REQUEST-Telegramme
    /// </summary>
    public class ObxReqTelegram : ObxTelegram
    {
        /// <summary>
        /// Default konstruktor
        /// </summary>
        protected ObxReqTelegram()
        {
        }

        /// <summary>
        /// Gets or sets the optional headers.
        /// </summary>
        /// <value>
        /// The optional headers.
        /// </value>
        public virtual List<ObexHeader> OptionalHeaders
        {
            // Parses a copy of the payload, so changes to the returned headers take effect only
            // when the property is assigned again.
            get
            {
                return ObexHeader.ParseToList(GetObxDataByteArrayAt(0));
            }
            // The first pass sizes the buffer and the second copies each header's Raw bytes in
            // list order; an empty list writes nothing.
            set
            {
                var index = 0;
                var length = 0;
                foreach (var header in value)
                {
                    length += header.Raw.Length;
                }

                var headers = new byte[length];
                foreach (var header in value)
                {
                    var h = header.Raw;
                    Array.Copy(h, 0, headers, index, h.Length);
                    index += h.Length;
                }

                SetObxDataAt(0, headers);
            }
        }
    }
}
