/*
 * Get request: sets the Get opcode and writes an empty header list, so the payload stays empty
 * until headers are assigned through OptionalHeaders.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpGet : ObxReqTelegram
    {
        public ObxReqFtpGet()
        {
            Opcode = ObxOpcodeEnum.Get;

            var hdrs = new List<ObexHeader>();

            OptionalHeaders = hdrs;
        }
    }
}
