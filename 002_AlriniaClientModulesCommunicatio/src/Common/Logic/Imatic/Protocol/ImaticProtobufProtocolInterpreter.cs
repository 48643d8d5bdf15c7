using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol.Models;
using Google.Protobuf;
using ImaticProtocol = Alrinia.Client.Modules.Communication.Imatic.Protocol;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol
{
    /// <summary>
    /// Frame content of the protobuf link is one serialized Request or Response message.
    /// </summary>
    public class ImaticProtobufProtocolInterpreter : IProtocolInterpreter<ImaticRequest, ImaticProtocol.Response>
    {
        public byte[] Encode(ImaticRequest request)
        {
            return request.Request.ToByteArray();
        }

        /// <summary>
        /// Content that is no valid Response gives null (the frame is dropped).
        /// </summary>
        public ImaticProtocol.Response Decode(byte[] data)
        {
            try
            {
                return ImaticProtocol.Response.Parser.ParseFrom(data);
            }
            catch (InvalidProtocolBufferException)
            {
                return null;
            }
        }
    }
}
