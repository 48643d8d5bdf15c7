/*
 * Abort request: the opcode and the three-byte header only, with no payload.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpAbort : ObxReqTelegram
    {
        public ObxReqFtpAbort()
        {
            Opcode = ObxOpcodeEnum.Abort;
        }
    }
}
