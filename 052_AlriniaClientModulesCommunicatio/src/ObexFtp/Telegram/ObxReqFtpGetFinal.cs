/*
 * GetFinal request: only the opcode is set, and the payload starts empty.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpGetFinal : ObxReqTelegram
    {
        public ObxReqFtpGetFinal()
        {
            Opcode = ObxOpcodeEnum.GetFinal;
        }
    }
}
