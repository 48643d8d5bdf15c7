/*
 * Builds the four-byte binary drive frame for a remote-control Open, Close or Stop command. The
 * command is stored at construction, and Encode maps it to a numeric code. It writes that code
 * after a 'D', follows it with its bitwise complement and ends with a checksum byte from Crc8.Xor.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    using Protocol = Alrinia.Client.Modules.Communication.Imatic.Protocol;

    public class RequestDriveCommand : Request
    {
        #region Constants
        private const byte DRIVE_COMMAND_STOP = 0;
        private const byte DRIVE_COMMAND_CLOSE = 1;
        private const byte DRIVE_COMMAND_OPEN = 2;
        #endregion

        #region Ctor
        public Protocol.RemoteControlCommand Command { get; }

        public RequestDriveCommand(Protocol.RemoteControlCommand command) : base (RequestType.Drive)
        {
            Command = command;
        }
        #endregion

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            // Layout is 'D', code, ~code, checksum; for example, Close gives code 1 and complement
            // 0xFE.
            var result = new byte[4];
            result[0] = (byte) 'D';
            result[1] = GetDriveCommand();
            result[2] = (byte)~result[1];
            // Crc8.Xor receives the frame and 3 while the last byte is still zero from the array
            // allocation.
            result[3] = Crc8.Xor(result,3) ;

            return result;
        }

        private byte GetDriveCommand()
        {
            switch (Command)
            {
                case Protocol.RemoteControlCommand.Open:
                    return DRIVE_COMMAND_OPEN;
                case Protocol.RemoteControlCommand.Close:
                    return DRIVE_COMMAND_CLOSE;
                case Protocol.RemoteControlCommand.Stop:
                    return DRIVE_COMMAND_STOP;
                default:
                    // Any other enum value throws, so Encode fails instead of sending an undefined
                    // code.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
