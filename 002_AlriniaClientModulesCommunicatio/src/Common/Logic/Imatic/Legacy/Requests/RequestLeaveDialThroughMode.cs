/*
 * Request that sends one ESC byte tagged LeavePutThroughMode, with a 20 ms preferred timeout, the
 * shortest timeout set among these requests.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using System;

    public class RequestLeaveDialThroughMode : Request
    {
        public RequestLeaveDialThroughMode() : base(RequestType.LeavePutThroughMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(20);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[] {27};
        }
    }
}
