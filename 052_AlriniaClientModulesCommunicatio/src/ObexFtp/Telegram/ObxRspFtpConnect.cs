/*
 * Parses a Connect response: the maximum packet length is read big-endian from payload bytes 2–3,
 * and the headers from byte 4 on.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxRspFtpConnect : ObxRspTelegram
    {
        public ObxRspFtpConnect(byte[] raw)
        {
            RawData = raw;
        }

        /// <summary>
        /// Raw data shorter than 7 bytes leaves the payload empty; MaxObexPacketLength then grows
        /// it with zeros and returns 0.
        /// </summary>
        internal override int MinLength
        {
            get { return HeaderLength + 4; }
        }

        public ushort MaxObexPacketLength
        {
            get { return GetObxDataUInt16At(2); }
            private set { SetObxDataAt(2, value); }
        }

        public override List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(4)); }
        }
    }
}
