/*
 * OBEX Put request; the constructor sets the Put opcode and writes an empty header block at data
 * offset 0 for later header assignment.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpPut : ObxReqTelegram
    {
        public ObxReqFtpPut()
            : base()
        {
            this.Opcode = ObxOpcodeEnum.Put;
            OptionalHeaders = new List<ObexHeader>();
        }
    }
}
