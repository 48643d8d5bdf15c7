/*
 * Implements the same interpreter interface without encryption or state. Encode serializes the
 * wrapped request to protobuf bytes, and Decode parses bytes into a Response, so it can be used
 * wherever the encrypted interpreter's interface is expected.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;

using Alrinia.Client.Modules.Communication.Common.Logic.Base;

using Google.Protobuf;

using Request = Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.Request;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol
{
    internal class SevenProtoProtocolInterpreter : IProtocolInterpreter<SevenProtoRequestWrapper, Models.Response>
    {
        public byte[] Encode(SevenProtoRequestWrapper request)
        {
            return request.Request.ToByteArray();
        }

        public Models.Response Decode(byte[] data)
        {
            // If the bytes are not valid protobuf, ParseFrom throws
            // InvalidProtocolBufferException.
            return Models.Response.Parser.ParseFrom(data);
        }
    }
}
