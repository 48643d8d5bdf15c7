/*
 * Base for response telegrams. ResponseCode is the low seven bits of the opcode byte.
 * OptionalHeaders parses the payload from offset 0, and derived responses with fixed fields first
 * override it.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    public class ObxRspTelegram : ObxTelegram
    {
        protected ObxRspTelegram()
        {
        }

        public ObxRspTelegram(byte[] rawdata)
            : base(rawdata)
        {
        }

        public ObxResponseCode ResponseCode
        {
            get
            {
                lock (_locker)
                {
                    return (ObxResponseCode) (_opcode & 0x7F);
                }
            }
            protected set
            {
                lock (_locker)
                {
                    // Keeps bit 7 of the stored byte: with opcode 0xA0, setting 0x43 yields 0xC3.
                    _opcode = (byte) ((_opcode & 0x80) | ((byte) value & 0x7F));
                }
            }
        }

        public virtual List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(0)); }
        }
    }
}
