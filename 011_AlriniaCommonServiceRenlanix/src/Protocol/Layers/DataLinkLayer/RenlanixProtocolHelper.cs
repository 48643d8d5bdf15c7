using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    public class RenlanixProtocolHelper
    {
        /// <summary>
        ///     DeviceTelegram:
        ///     0              Header
        ///     1     LSB  
        ///     2     MSB      Length of telegram (header within)
        ///    3......  
        ///     n     LSB      Telegram payload (without CRC)
        ///     n+1   MSB   
        /// </summary>
        /// <param name="recievedData"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static ushort GetBcc(List<byte> recievedData, int length)
        {
            // The checksum is the last two of the first length bytes, read in host byte order. For
            // length 6 these are indices 4 and 5; a length below 2 throws.
            return BitConverter.ToUInt16(recievedData.GetRange(length - 2, 2).ToArray(), 0);
        }

        public static ushort CalculateBcc(int length, List<byte> receivedData)
        {
            // Covers every byte before those two, header and length included, so the result can be
            // compared with GetBcc.
            return CrcCalc.Calculate(receivedData.GetRange(0, length - 2).ToArray());
        }

        public static byte[] GetPayload(byte[] data)
        {
            // Drops the trailing two checksum bytes. Data of exactly two bytes gives an empty
            // payload, and anything shorter throws.
            return data.ToList().GetRange(0, data.Length - 2).ToArray();
        }
    }
}
