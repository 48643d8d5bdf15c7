/*
 * Request that reads or prepares the target id with the single ASCII byte '1' (0x31), using the
 * base class timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestReadTargetId : Request
    {
        public RequestReadTargetId() : base(RequestType.ReadTargetId)
        {
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[] {0x31}; // Read/Prepare Target ID - '1'
        }
    }
}
