/*
 * Request with opcode 0xFF and no payload; its RawData is only the opcode and a length of 3.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of ABORT command
    /// </summary>
    internal class ObxReqFtpAbort : ObxReqTelegram
    {
        public ObxReqFtpAbort()
        {
            Opcode = 0xFF;
        }
    }
}
