/*
 * Request that reads one menu node: 't', the node index with its low byte first, and an XOR
 * checksum.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestReadMenuNode : Request
    {
        public RequestReadMenuNode(ushort nodeIndex) : base(RequestType.ReadMenuNode)
        {
            NodeIndex = nodeIndex;
        }

        public ushort NodeIndex { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            var payload = new byte[4];

            payload[0] = (byte) 't';    // read Menu Node
            // For example, node 0x0102 encodes as 0x74, 0x02, 0x01 and checksum 0x74^0x02^0x01 =
            // 0x77.
            payload[1] = Convert.ToByte(NodeIndex & 0xff);
            payload[2] = Convert.ToByte((NodeIndex & 0xff00) >> 8);
            payload[3] = Crc8.Xor(payload, 3);

            return payload;
        }
    }
}
