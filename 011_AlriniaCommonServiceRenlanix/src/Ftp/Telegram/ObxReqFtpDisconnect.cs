/*
 * Request telegram for OBEX disconnect; only the Disconnect opcode is set, with no data bytes or
 * headers.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpDisconnect : ObxReqTelegram
    {
        public ObxReqFtpDisconnect()
            : base()
        {
            this.Opcode = ObxOpcodeEnum.Disconnect;
        }
    }
}
