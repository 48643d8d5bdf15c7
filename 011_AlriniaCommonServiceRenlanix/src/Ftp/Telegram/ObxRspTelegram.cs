/*
 * Base for response telegrams: the response code lives in the low seven bits of the shared opcode
 * byte, and headers are parsed from the data area at offset 0 unless a subclass overrides
 * OptionalHeaders.
 */
using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    public class ObxRspTelegram : ObxTelegram
    {
        protected ObxRspTelegram()
            : base()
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
                    return (ObxResponseCode)(byte)(_opcode & 0x7F); // Strip off Response Code high-bit.
                }
            }
            protected set
            {
                lock (_locker)
                {
                    // Keeps the stored high bit and replaces the low seven: with 0x80 stored,
                    // setting 0x20 gives 0xA0, and reading it back returns 0x20.
                    _opcode =
                        (byte)((_opcode & 0x80) | ((byte)value & 0x7F)); // Place the new ObxResponseCode value.
                }
            }
        }

        public virtual List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(0)); }
        }
    }
}
