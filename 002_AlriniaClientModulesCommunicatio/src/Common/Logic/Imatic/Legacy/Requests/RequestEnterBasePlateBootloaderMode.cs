/*
 * Request tagged EnterBasePlateBootloaderMode that sends a fixed four-byte sequence in every
 * operator mode and asks for a 200 ms wait after the last response.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestEnterBasePlateBootloaderMode : Request
    {
        public RequestEnterBasePlateBootloaderMode() : base(RequestType.EnterBasePlateBootloaderMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(200);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return new byte[] { 66, 13, 121, 13 };
        }
    }
}
