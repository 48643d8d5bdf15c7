/*
 * Request that reads one data object, addressed by slot, index and struct index, with a 500 ms
 * preferred timeout.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestReadDataObject : RequestDataObjectBase
    {
        public RequestReadDataObject(byte slot, byte index, byte structIndex = 0) : base(slot, index, structIndex, RequestType.ReadDataObject)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(500);   
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            var payload = new byte[5];
            
            payload[0] = (byte) 'R'; // Request
            payload[1] = this.Slot;
            payload[2] = this.Index;
            payload[3] = this.StructIndex;
            // The checksum is the XOR of the first four bytes. For example, slot 1, index 2 and
            // struct 0 give 0x52^0x01^0x02^0x00 = 0x51.
            payload[4] = Crc8.Xor(payload, 4);

            return payload;
        }
    }
}
