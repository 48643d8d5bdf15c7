/*
 * Wraps a payload in a routing frame with a 4-byte header: '#', a header byte holding the low four
 * bits of da, protocol 0x10, the payload protocol id and the length. The payload and an XOR
 * checksum follow.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using System;
    using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

    public class RequestRoutingFrame4Byte : Request
    {
        private readonly byte _da;
        private readonly byte _plId;
        private readonly byte _len;
        private readonly byte[] _payload;
        
        public RequestRoutingFrame4Byte(byte da, byte plId, byte len, byte[] payload) 
            : base(RequestType.RoutingFrame4Byte)
        {
            _da = da;
            _plId = plId;
            _len = len;
            _payload = payload;
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // The frame size is len + 6. _payload must hold at least len bytes; with len 0 it is
            // not read.
            var req = new byte[_len + 6];
            byte xor = 0;

            req[0] = (byte) '#';            // Start of frame
            req[1] = (byte) ((_da & 0x0f) | 0xe0);  // 4 byte header & (en|de)crypted bit
            req[2] = 0x10;                  // Proprietary protocol ID
            req[3] = _plId;                 // Protocol ID for Payload
            req[4] = _len;                  // Paylad Lenght
            if (_len > 0)
                Array.Copy(_payload, 0, req, 5, _len);

            // The checksum covers bytes 1 to len + 4 and leaves out '#'. For example, da 3, plId 5
            // and payload {0x07} give E3 10 05 01 07, whose XOR is 0xF0.
            for (uint i=1; i<_len+5; i++)
                xor ^= req[i];

            req[_len + 5] = xor;            // Checksum
 
            return req;
        }
    }
}
