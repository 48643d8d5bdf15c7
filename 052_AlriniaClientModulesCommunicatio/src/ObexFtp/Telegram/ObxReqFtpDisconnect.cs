/*
 * Disconnect request: the Disconnect opcode with an empty payload, so PacketLength is 3.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpDisconnect : ObxReqTelegram
    {
        public ObxReqFtpDisconnect()
        {
            Opcode = ObxOpcodeEnum.Disconnect;
        }
    }
}
