/*
 * Ping request: the single byte 0x2A whatever the mode, with the base class timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestPing : Request
    {
        public RequestPing() : base(RequestType.Ping)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[] {0x2A};
        }
    }

}
