/*
 * Request whose frame is the two bytes 'B' and carriage return, with a 500 ms preferred timeout,
 * ten times that of the normal binary-mode entry.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using System;

    public class RequestEnterBootloaderBinaryMode : Request
    {
        public RequestEnterBootloaderBinaryMode() : base(RequestType.EnterBootloaderBinaryMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(500);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new[]
            {
                (byte) 'B',
                (byte) '\r'
            };
        }
    }
}
