using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    /// <summary>
    /// Reply to the ping '*': an optional '*' echo, the ACK 'Z', the operator mode the link is in
    /// (ImaticOperatorMode), the device type code (ImaticDeviceType) and an XOR checksum over those
    /// three bytes. Anything else gives UnknownResponse.
    /// </summary>
    public class PingResponse : Response
    {
        private const byte Ack = 0x5A;
        private const byte Echo = 0x2A;

        public PingResponseCode Code { get; }

        public ImaticOperatorMode OperatorMode { get; }

        public ImaticDeviceType DeviceType { get; }

        public PingResponse(PingResponseCode code, ImaticOperatorMode operatorMode, ImaticDeviceType deviceType) : base(RequestType.Ping)
        {
            Code = code;
            OperatorMode = operatorMode;
            DeviceType = deviceType;
        }

        internal static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 1)
                return false;

            var ofs = data[0] == Echo ? 1 : 0;
            // A reply that does not start with the ACK is complete at once (and unknown).
            if (data.Length > ofs && data[ofs] != Ack)
                return true;

            return data.Length >= 4 + ofs;
        }

        internal static PingResponse Parse(byte[] data)
        {
            var ofs = data.Length > 0 && data[0] == Echo ? 1 : 0;
            if (data.Length < 4 + ofs || data[ofs] != Ack || Crc8.Xor(data, ofs, 3) != data[ofs + 3]
                || !Enum.IsDefined(typeof(ImaticOperatorMode), (int)data[ofs + 1])
                || !Enum.IsDefined(typeof(ImaticDeviceType), (int)data[ofs + 2]))
            {
                return new PingResponse(PingResponseCode.UnknownResponse, ImaticOperatorMode.Undefined, ImaticDeviceType.Undefined);
            }

            return new PingResponse(PingResponseCode.Success, (ImaticOperatorMode)data[ofs + 1], (ImaticDeviceType)data[ofs + 2]);
        }
    }
}
