/*
 * Final Get request carrying just the GetFinal opcode; unlike ObxReqFtpGet it writes no header
 * block.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpGetFinal : ObxReqTelegram
    {
        public ObxReqFtpGetFinal()
            : base()
        {
            Opcode = ObxOpcodeEnum.GetFinal;
        }
    }
}
