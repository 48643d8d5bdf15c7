/*
 * OBEX Get request; the constructor writes an empty header list at data offset 0, which a later
 * assignment of OptionalHeaders replaces.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpGet : ObxReqTelegram
    {
        public ObxReqFtpGet()
            : base()
        {
            Opcode = ObxOpcodeEnum.Get;
            var hdrs = new List<ObexHeader>();
            
            OptionalHeaders = hdrs;
        }
    }
}
