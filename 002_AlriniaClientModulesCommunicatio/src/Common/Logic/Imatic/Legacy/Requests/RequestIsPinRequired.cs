/*
 * Request asking whether a PIN is needed: four ESC bytes, then 'c' and a carriage return, six
 * bytes in all, with the base class timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestIsPinRequired : Request
    {
        public RequestIsPinRequired() : base(RequestType.IsPinRequired)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[]
            {
                27,
                27,
                27,
                27,
                99,
                13
            }; // Is Pin Required - '\x1B' '\x1B' '\x1B' '\x1B' 'c' '\r'
        }
    }

}
