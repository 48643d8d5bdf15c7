/*
 * Routing frame with a four-byte header, made of two combined address and flag bytes, a payload id
 * and a payload length, followed by the payload. The constructor copies exactly PlLen bytes from
 * offset 4, so it relies on IsCompleted having seen enough data.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseRoutingFrame4Byte : Response
    {
        public byte SA_DA { get; }

        public byte Flags_Version { get; }

        public byte PlId { get; }

        public byte PlLen { get; }

        public byte[] Payload { get; }

        public ResponseRoutingFrame4Byte(byte[] data) : base(RequestType.RoutingFrame4Byte)
        {
            SA_DA = data[0];
            Flags_Version = data[1];
            PlId = data[2];
            PlLen = data[3];
            Payload = new byte[PlLen];
            Array.Copy(data, 4, Payload, 0, PlLen);
        }

        public static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 4)
                return false;

            // For example, a length byte of 3 requires 8 bytes, and the final byte is not copied
            // into Payload.
            if (data.Length < data[3] + 5) // 4 protocol bytes and the extra 'Z' for acknowledging
                return false;

            return true;
        }

        internal static ResponseRoutingFrame4Byte Parse(byte[] data)
        {
            return new ResponseRoutingFrame4Byte(data);
        }
    }
}
