/*
 * GET request with the high bit set on opcode 0x03, giving 0x83; it carries no headers.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of GET FINAL command
    /// </summary>
    internal class ObxReqFtpGetFinal : ObxReqTelegram
    {
        public ObxReqFtpGetFinal()
        {
            Opcode = 0x80 | 0x03;
        }
    }
}
