/*
 * Base for request telegrams. Derived constructors set the opcode byte through the write-only
 * Opcode property. OptionalHeaders packs ObexHeader objects into the payload from offset 0 by
 * concatenating their Raw bytes.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    public class ObxReqTelegram : ObxTelegram
    {
        protected ObxReqTelegram()
        {
        }

        protected ObxOpcodeEnum Opcode
        {
            set
            {
                lock (_locker)
                {
                    _opcode = (byte) value;
                }
            }
        }

        public List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(0)); }
            set
            {
                // Works in two passes: the first sums the Raw lengths to size one buffer, and the
                // second copies the headers in list order. Headers of 5 and 19 bytes give a
                // 24-byte block.
                var index = 0;
                var arrdatalength = 0;
                foreach (var hdr in value)
                {
                    arrdatalength += hdr.Raw.Length;
                }
                var arrdata = new byte[arrdatalength];
                foreach (var hdr in value)
                {
                    var hdrdat = hdr.Raw;
                    System.Array.Copy(hdrdat, 0, arrdata, index, hdrdat.Length);
                    index += hdrdat.Length;
                }
                SetObxDataAt(0, arrdata);
            }
        }
    }
}
