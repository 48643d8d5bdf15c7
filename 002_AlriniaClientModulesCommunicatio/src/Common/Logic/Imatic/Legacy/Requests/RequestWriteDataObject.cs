/*
 * Request that writes a value to a data object: 'W', slot, index, struct index, a length byte, the
 * value bytes and an XOR of everything before it.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestWriteDataObject : RequestDataObjectBase
    {
        public RequestWriteDataObject(byte slot, byte index, byte[] value, byte structIndex=0) : base(slot, index, structIndex, RequestType.WriteDataObject)
        {
            Value = value;
        }

        public byte[] Value { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            var valLength = 0;

            // A null Value is sent as an empty value, which gives a 6-byte frame.
            if(Value != null)
            {
                valLength = Value.Length;
            }
            var payload = new byte[6 + valLength];

            payload[0] = (byte) 'W'; // Write
            payload[1] = Slot;
            payload[2] = Index;
            payload[3] = StructIndex;
            payload[4] = (byte) (valLength & 0xff);

            
            if(Value != null)
            {
                 Buffer.BlockCopy(Value, 0, payload, 5, payload[4]);
            }

            // For example, slot 1, index 2 and value {0x10} give 57 01 02 00 01 10, whose XOR
            // checksum is 0x45.
            payload[payload.Length - 1] = Crc8.Xor(payload, payload.Length - 1);

            return payload;
        }
    }

}
