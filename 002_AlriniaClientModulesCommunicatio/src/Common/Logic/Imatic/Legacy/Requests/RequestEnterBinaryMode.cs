/*
 * Request that sends ASCII "Eb" plus a carriage return to enter binary mode, with a 50 ms
 * preferred timeout. Encode ignores its mode argument.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestEnterBinaryMode : Request
    {
        const string EnterBinaryModeCommand = "Eb\r";
        public RequestEnterBinaryMode() : base(RequestType.EnterBinaryMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(50);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes(EnterBinaryModeCommand);
        }
    }
}
