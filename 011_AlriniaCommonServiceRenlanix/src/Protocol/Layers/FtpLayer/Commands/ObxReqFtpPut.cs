using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of PUT command
    /// </summary>
    internal class ObxReqFtpPut : ObxReqTelegram
    {
        public ObxReqFtpPut()
        {
            // Without the final bit; used for every packet of a file except the last.
            Opcode = 0x02;
            OptionalHeaders = new List<ObexHeader>();
        }
    }

    /// <summary>
    /// Implementation of PUT Final command
    /// </summary>
    internal class ObxReqFtpPutFinal : ObxReqFtpPut
    {
        public ObxReqFtpPutFinal()
        {
            // The base constructor sets 0x02 first; this replaces it with the final-bit form 0x82,
            // used for the last packet.
            Opcode = 0x80 | 0x02;
        }
    }
}
