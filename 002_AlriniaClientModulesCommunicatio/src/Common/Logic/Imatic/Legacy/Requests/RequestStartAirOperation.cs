/*
 * Request that sends the two ASCII bytes "AS" with no terminator and a 1000 ms preferred timeout,
 * like RequestPrepareAirMemory.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestStartAirOperation : Request
    {
        public RequestStartAirOperation() : base(RequestType.StartAirOperation)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(1000);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes("AS");
        }
    }
}
