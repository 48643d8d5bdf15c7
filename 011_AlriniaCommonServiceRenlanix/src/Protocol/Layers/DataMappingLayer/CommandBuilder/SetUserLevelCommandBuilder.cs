/*
 * Builds the set-user-level request: 0x11, 0x05, 0x02, the user level byte, then the password as
 * UTF-8 bytes cut to at most four characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class SetUserLevelCommandBuilder : IProtocolMessageBuilder
    {
        private const int PasswordLength = 4;

        #region Implementation of IProtocolMessageBuilder

        public ProtocolMessage Build( IAppCommand deviceCommand)
        {
            var command = deviceCommand as AppCommandSetUserLevel;
            if (command == null)
                throw new ArgumentException("deviceCommand");
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateSetUserLevel(command.UserLevel, command.Password),
                CommandId = deviceCommand.CommandId
            };
        }

        private static byte[] CreateSetUserLevel(byte userLevel,string password)
        {
            var commandBytes = new List<byte> { 0x11, 0x05, 0x02,userLevel};
            // The cut counts characters, not bytes, and shorter passwords are not padded. Example:
            // level 3 with "abcdef" gives [0x11, 0x05, 0x02, 0x03, 0x61, 0x62, 0x63, 0x64]. A
            // non-ASCII character adds more than one byte, and a null password throws here.
            if (password.Length > PasswordLength)
                password = password.Substring(0, PasswordLength);
            commandBytes.AddRange(Encoding.UTF8.GetBytes(password)); ;
            return commandBytes.ToArray();
        }

        #endregion
    }
}
