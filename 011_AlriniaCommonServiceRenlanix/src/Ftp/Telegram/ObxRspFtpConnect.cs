/*
 * Parses an OBEX connect response from raw bytes: the packet length sits at data offset 2, and
 * headers follow from offset 4, past four fixed bytes.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxRspFtpConnect : ObxRspTelegram
    {
        public ObxRspFtpConnect(byte[] raw)
            : base()
        {
            RawData = raw;
        }

        internal override int MinLength
        {
            get
            {
                return HeaderLength + 4;
            }
        }

        public ushort MaxObexPacketLength
        {
            get { return GetObxDataUInt16At(2); }
            private set { SetObxDataAt(2, value); }
        }

        /// <summary>
        /// Overrides the virtual base property, so base references also read headers from offset 4.
        /// </summary>
        public override List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(4)); }
        }
    }
}
