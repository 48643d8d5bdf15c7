/*
 * Reads the reply to a data-object read. IsCompleted tells a receiver whether enough bytes have
 * arrived. Parse then turns the buffer into slot, index, struct index and payload, or into an
 * error code. Both accept an optional leading 'R' byte before the reply proper, which shifts every
 * offset by one.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseReadDataObject : Response
    {
        public ReadDataObjectResponseCode Code { get; }

        public byte Slot { get; }

        public byte Index { get; }

        public byte StructIndex { get; }

        public byte[] Value { get; }

        internal ResponseReadDataObject(ReadDataObjectResponseCode code, byte slot, byte index, byte structIndex, byte[] value) : base(RequestType.ReadDataObject)
        {
            Code = code;
            Slot = slot;
            Index = index;
            StructIndex = structIndex;
            Value = value;
        }

        internal static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 1)
                return false;

            if (data.Length == 1 && data[0] == 'R')
                return false;

            var ofs = data[0] == 'R' ? 1 : 0;

            // With offset o, the length byte sits at 5+o and the frame needs that length plus 7+o
            // bytes. For example, 'R','Z',... with length 4 completes at 12 bytes.
            if (data.Length < 6 + ofs)
                return false;

            var msgLen = data[5 + ofs];

            if (data.Length < msgLen + 7 + ofs)
                return false;

            return true;
        }

        internal static ResponseReadDataObject Parse(byte[] data)
        {
            // Anything not starting with 'Z' after an optional 'R' is treated as a refusal. Its
            // code byte becomes the enum value, or 0 when it is not defined.
            if (data.Length < 2 || (data[0] != 'Z' && (data[0] != 'R' || data[1] != 'Z')))
            {
                var codeByte = data[0] == 'R' && data.Length > 1 ? data[1] : data[0];
                var code = Enum.IsDefined(typeof(ReadDataObjectResponseCode), codeByte) ? codeByte : 0;
                return new ResponseReadDataObject((ReadDataObjectResponseCode)code, 0, 0, 0, null);
            }

            var hasRPrepending = data[0] != 'Z'?1:0;

            var payloadLength = data[5 + hasRPrepending];
            var payload = new byte[payloadLength];
            // Parse relies on IsCompleted having passed. The payload is copied from just after the
            // length byte, and the trailing byte is left out.
            Buffer.BlockCopy(data, 6 + hasRPrepending, payload, 0, payloadLength);

            return new ResponseReadDataObject(ReadDataObjectResponseCode.Ack, data[1+hasRPrepending], data[2+hasRPrepending], data[3+hasRPrepending], payload);
        }
    }
}
