/*
 * Request of three bytes: 'M', the direction byte and their XOR. The mode argument is not used.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestTorqueNormDrive : Request
    {
        public RequestTorqueNormDrive(byte direction) : base(RequestType.TorqueNormDrive)
        {
            Direction = direction;
        }

        public byte Direction { get; }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            var payload = new byte[3];

            payload[0] = (byte) 'M';
            payload[1] = Direction;
            // For example, direction 1 gives 0x4D, 0x01 and checksum 0x4D^0x01 = 0x4C.
            payload[2] = Crc8.Xor(payload, 2);

            return payload;
        }
    }

}
