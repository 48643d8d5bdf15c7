/*
 * Routing frame with a five-byte header ending in a payload id and a length, followed by the
 * payload; PlLen bytes are copied from offset 5. When a message id is expected, completion also
 * requires byte 2 to match it.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseRoutingFrame5Byte : Response
    {
        public byte Version_DA { get; }

        public byte Flags_SA { get; }

        public byte MsgID { get; }

        public byte PlId { get; }

        public byte PlLen { get; }

        public byte[] Payload { get; }

        public ResponseRoutingFrame5Byte(byte[] data) : base(RequestType.RoutingFrame5Byte)
        {
            Version_DA = data[0];
            Flags_SA = data[1];
            MsgID = data[2];
            PlId = data[3];
            PlLen = data[4];
            Payload = new byte[PlLen];
            Array.Copy(data, 5, Payload, 0, PlLen);
        }

        public static bool IsCompleted(byte[] data, byte? msgId)
        {
            if (data == null || data.Length < 5)
                return false;

            // For example, a length of 2 needs 8 bytes: the header, two payload bytes and one more
            // byte that Parse does not copy.
            if (data.Length < data[4] + 6) // 5 protocol bytes and the extra 'Z' for acknowledging
                return false;

            if (msgId.HasValue)
            {
                // A full frame carrying another message id returns false, so the caller keeps
                // waiting instead of accepting it.
                return data[2] == msgId;
            }

            return true;
        }

        internal static ResponseRoutingFrame5Byte Parse(byte[] data)
        {
            return new ResponseRoutingFrame5Byte(data);
        }
    }
}
