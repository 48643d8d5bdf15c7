/*
 * Request for a flash erase, sent as the single byte 26 (0x1A) whatever the mode, with the base
 * class timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestEraseFlash : Request
    {
        public RequestEraseFlash() : base(RequestType.EraseFlash)
        {
       
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new[] {(byte) 26}; // Erase Flash
        }
    }
}
