/*
 * Request with opcode 0x81 and no payload, so its RawData is just three bytes: the opcode, then a
 * length of 3.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of DISCONNECT command
    /// </summary>
    internal class ObxReqFtpDisconnect : ObxReqTelegram
    {
        public ObxReqFtpDisconnect()
        {
            Opcode = 0x81;
        }
    }
}
