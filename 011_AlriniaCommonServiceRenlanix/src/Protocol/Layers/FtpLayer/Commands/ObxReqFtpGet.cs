/*
 * Non-final GET request with opcode 0x03; assigning the empty header list writes no bytes, so the
 * packet stays at three bytes until headers are set.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of GET command
    /// </summary>
    internal class ObxReqFtpGet : ObxReqTelegram
    {
        public ObxReqFtpGet()
        {
            Opcode = 0x03;
            var headers = new List<ObexHeader>();
            OptionalHeaders = headers;
        }
    }
}
