namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using System;
    using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

    /// <summary>
    /// Routing frame with a 5-byte header; it adds MessageId compared with the 4-byte variant.
    /// </summary>
    public class RequestRoutingFrame5Byte : Request
    {
        /// <summary>
        /// Destination Address
        /// </summary>
        private readonly byte _da;

        /// <summary>
        /// Protocol Identifier / Payload type
        /// </summary>
        private readonly byte _plId;

        /// <summary>
        /// IMC-internal interrupt server Id (determines the physical interface 
        /// through which the response has to be delivered)
        /// 0x01 -> interrupt server for IMCITF
        /// 0xFF -> local impact point!
        /// </summary>
        public byte MessageId { get; }

        /// <summary>
        /// Payload length
        /// </summary>
        private readonly byte _len;

        /// <summary>
        /// Payload data 
        /// </summary>
        private readonly byte[] _payload;

        /// <summary>
        /// len must not exceed payload.Length, or Array.Copy throws. payload may be null only when
        /// len is 0.
        /// </summary>
        public RequestRoutingFrame5Byte(byte da, byte msgId, byte plId, byte len, byte[] payload) 
            : base(RequestType.RoutingFrame5Byte)
        {
            _da = da;
            MessageId = msgId;
            _plId = plId;
            _len = len;
            _payload = payload;
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // Size is start byte, 5 header bytes, payload and checksum, so len + 7. A 3-byte
            // payload gives 10 bytes.
            var req = new byte[_len + 7];
            byte xor = 0;

            req[0] = (byte) '#';                    // Start of frame
            // The high nibble is left at 0, which marks the 5-byte header form; the 4-byte form
            // sets it to 0xE.
            req[1] = (byte) ((_da & 0x0f) | 0x00);  // 5 Byte header & (en|de)crpyted bit
            req[2] = 0x1e;                          // Generic communication protocol
            req[3] = MessageId;                     // IMC-internal interrupt server Id
            req[4] = _plId;                         // Protocol ID for Payload
            req[5] = _len;                          // Paylad Lenght
            if (_len > 0)
                Array.Copy(_payload, 0, req, 6, _len);

            // As in the 4-byte frame, the '#' start byte is excluded from the checksum, which is
            // written last.
            for (uint i=1; i<_len+6; i++)
                xor ^= req[i];

            req[_len + 6] = xor;                    // Checksum

            return req;
        }
    }
}
