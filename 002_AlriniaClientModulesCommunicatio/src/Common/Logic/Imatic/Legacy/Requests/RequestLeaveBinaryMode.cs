/*
 * Request that leaves binary mode with a single ESC byte and a 100 ms preferred timeout.
 * RequestLeaveDialThroughMode sends the same byte under another kind.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using System;

    public class RequestLeaveBinaryMode : Request
    {
        
        public RequestLeaveBinaryMode() : base(RequestType.LeaveBinaryMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(100);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new[] {(byte) 27}; // Leave Binary Mode - '\x1B'
        }
    }
}
