/*
 * Request telegram for an OBEX abort: carries only the Abort opcode, with no data fields or
 * headers set.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpAbort : ObxReqTelegram
    {
        public ObxReqFtpAbort()
            : base()
        {
            this.Opcode = ObxOpcodeEnum.Abort;
        }
    }
}
