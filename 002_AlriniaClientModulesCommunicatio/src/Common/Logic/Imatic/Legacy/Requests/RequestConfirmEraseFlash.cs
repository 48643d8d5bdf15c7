/*
 * Request that sends a caller-supplied 16-bit CRC as its whole payload and asks the processor to
 * wait ten seconds after the last response.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestConfirmEraseFlash : Request
    {
        public RequestConfirmEraseFlash(ushort crc) : base(RequestType.ConfirmEraseFlash)
        {
            Crc = crc;
            PreferredTimeout = TimeSpan.FromSeconds(10);
        }

        public ushort Crc { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // BitConverter uses the host's byte order, so on a little-endian machine 0x1234 goes
            // out as 0x34 followed by 0x12.
            return BitConverter.GetBytes(Crc);
        }
    }
}
