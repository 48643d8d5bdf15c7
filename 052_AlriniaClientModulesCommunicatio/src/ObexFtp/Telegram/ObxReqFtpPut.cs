/*
 * Put requests start with an empty header list. PutFinal's constructor runs after Put's and only
 * replaces the opcode.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpPut : ObxReqTelegram
    {
        public ObxReqFtpPut()
        {
            Opcode = ObxOpcodeEnum.Put;

            OptionalHeaders = new List<ObexHeader>();
        }
    }

    internal class ObxReqFtpPutFinal : ObxReqFtpPut
    {
        public ObxReqFtpPutFinal()
        {
            Opcode = ObxOpcodeEnum.PutFinal;
        }
    }
}
