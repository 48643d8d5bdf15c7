/*
 * Base for request telegrams: only subclasses can construct it, they set the opcode byte through
 * the set-only Opcode property under the shared lock, and OptionalHeaders serializes a header list
 * into the data area starting at offset 0.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    public class ObxReqTelegram : ObxTelegram
    {
        protected ObxReqTelegram()
            : base()
        {
        }

        protected ObxOpcodeEnum Opcode
        {
            set
            {
                lock (_locker)
                {
                    _opcode = (byte)value;
                }
            }
        }

        public List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(this.GetObxDataByteArrayAt(0)); }
            set
            {
                int pos = 0;
                int total = 0;
                foreach (ObexHeader hdr in value)
                {
                    total += hdr.Raw.Length;
                }

                // The buffer is sized by the first pass, so each header is copied at the running
                // offset; an empty list writes a zero-length block.
                var tmp = new byte[total];

                foreach (ObexHeader hdr in value)
                {
                    byte[] rawHdr = hdr.Raw;
                    Array.Copy(rawHdr, 0, tmp, pos, rawHdr.Length);
                    pos += rawHdr.Length;
                }

                this.SetObxDataAt(0, tmp);
            }
        }
    }
}
