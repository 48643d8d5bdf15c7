/*
 * Request tagged EnterDisplayPlateBootloaderMode whose Encode returns a fixed nine-byte sequence
 * in every operator mode, with a 200 ms preferred timeout.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestEnterApplicationBootLoaderMode : Request
    {
        public RequestEnterApplicationBootLoaderMode() : base(RequestType.EnterDisplayPlateBootloaderMode)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(200);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // A new array is built on each call, so a caller may change the result without
            // affecting later calls.
            return new byte[] { 0x42, 0x6F, 0x6F, 0x74, 0x4D, 0x6F, 0x64, 0x65, 0x0D };
        }
    }
}
