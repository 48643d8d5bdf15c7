/*
 * Wraps a message payload in a device telegram made of a format header chosen by the subtype, a
 * length field, the payload, and a CRC computed over everything before it. The extended format
 * uses a 0xFE marker and a two-byte length, and the default format uses two header bytes and a
 * one-byte length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    internal class DeviceTelegrammBuilder
    {
        public static byte[] CreateDeviceTelegram(ProtocolMessage message)
        {
            var totalLen = message.Data.Length;

            var finalDataBytes = new List<byte>();

            if (message.MessageSubType == ProtocolMessageSubType.ExtendedFormat)
            {
                finalDataBytes.Add(0xFE); //extended format

                // The length excludes two payload bytes, so a 10-byte payload writes 8.
                var length = (ushort)(totalLen - 2);

                finalDataBytes.AddRange(BitConverter.GetBytes(length));
            }
            else //Default Format
            {
                finalDataBytes.Add(0x01); //default format
                finalDataBytes.Add(0x00); //master request

                var length = (byte)(totalLen - 2);

                finalDataBytes.Add(length);
            }

            finalDataBytes.AddRange(message.Data);

            // The CRC covers the header, length and payload built so far, and its bytes are
            // appended last.
            var crcBytes = CrcCalc.Calculate(finalDataBytes.ToArray(), finalDataBytes.Count);

            finalDataBytes.AddRange(BitConverter.GetBytes(crcBytes));

            return finalDataBytes.ToArray();
        }

    }
}
