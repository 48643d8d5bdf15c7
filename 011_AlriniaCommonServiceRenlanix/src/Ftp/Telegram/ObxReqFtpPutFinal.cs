/*
 * Inherits Put's constructor, which writes the empty header block, then overwrites the opcode with
 * PutFinal.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpPutFinal : ObxReqFtpPut
    {
        public ObxReqFtpPutFinal()
            : base()
        {
            this.Opcode = ObxOpcodeEnum.PutFinal;
        }
    }
}
