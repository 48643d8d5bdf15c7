/*
 * Builds the bootloader-burn request, which encodes to one fixed command byte whatever operator
 * mode is passed.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestBurnBootloader : Request
    {
        public RequestBurnBootloader() : base(RequestType.BurnBootloader)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // The mode argument is not read, so every call returns a new one-byte array with the
            // same content.
            return new byte[] { 0x4A };
        }
    }
}
