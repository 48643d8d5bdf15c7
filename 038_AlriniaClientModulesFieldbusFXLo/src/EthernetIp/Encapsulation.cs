using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// EtherNet/IP encapsulation packet: 24-byte header (command, length, session handle, status,
    /// sender context, options), all little-endian, followed by the payload. Length is written as
    /// set, because callers append the common packet format behind the payload themselves.
    /// </summary>
    public class Encapsulation
    {
        public enum CommandsEnum : ushort
        {
            Nop = 0x0000,
            ListServices = 0x0004,
            ListIdentity = 0x0063,
            ListInterfaces = 0x0064,
            RegisterSession = 0x0065,
            UnRegisterSession = 0x0066,
            SendRrData = 0x006F,
            SendUnitData = 0x0070
        }

        public const int HeaderLength = 24;

        public CommandsEnum Command { get; set; }
        public UInt16 Length { get; set; }
        public UInt32 SessionHandle { get; set; }
        public UInt32 Status { get; set; }
        public byte[] SenderContext { get; set; } = new byte[8];
        public UInt32 Options { get; set; }
        public List<byte> Payload { get; set; } = new List<byte>();

        public byte[] Protocol
        {
            get
            {
                var bytes = new List<byte>(HeaderLength + Payload.Count);
                AddUshort(bytes, (UInt16)Command);
                AddUshort(bytes, Length);
                AddUint(bytes, SessionHandle);
                AddUint(bytes, Status);
                for (int i = 0; i < 8; i++)
                    bytes.Add(SenderContext != null && i < SenderContext.Length ? SenderContext[i] : (byte)0);
                AddUint(bytes, Options);
                bytes.AddRange(Payload);
                return bytes.ToArray();
            }
        }

        private static void AddUshort(List<byte> bytes, UInt16 value)
        {
            bytes.Add((byte)value);
            bytes.Add((byte)(value >> 8));
        }

        private static void AddUint(List<byte> bytes, UInt32 value)
        {
            bytes.Add((byte)value);
            bytes.Add((byte)(value >> 8));
            bytes.Add((byte)(value >> 16));
            bytes.Add((byte)(value >> 24));
        }

        /// <summary>
        /// Socket address item (sockaddr_in): family, port and address in network byte order, then
        /// eight zero bytes. SinAddress holds the address bytes in wire order.
        /// </summary>
        public class SocketAddress
        {
            public UInt16 SinFamily { get; set; }
            public UInt16 SinPort { get; set; }
            public UInt32 SinAddress { get; set; }
        }

        /// <summary>
        /// Common packet format: item count, an address item, a data item and, when set, the
        /// originator-to-target socket address item (type 0x8000), which counts as one more item.
        /// </summary>
        public class CommonPacketFormat
        {
            public UInt16 ItemCount { get; set; } = 2;
            public UInt16 AddressItem { get; set; }
            public UInt16 AddressLength { get; set; }
            public UInt16 DataItem { get; set; } = 0xB2;
            public UInt16 DataLength { get; set; }
            public List<byte> Data { get; set; } = new List<byte>();
            public SocketAddress SocketaddrInfoOT { get; set; }

            public byte[] Protocol
            {
                get
                {
                    var bytes = new List<byte>();
                    AddUshort(bytes, (UInt16)(ItemCount + (SocketaddrInfoOT != null ? 1 : 0)));
                    AddUshort(bytes, AddressItem);
                    AddUshort(bytes, AddressLength);
                    AddUshort(bytes, DataItem);
                    AddUshort(bytes, DataLength);
                    bytes.AddRange(Data);
                    if (SocketaddrInfoOT != null)
                    {
                        AddUshort(bytes, 0x8000);
                        AddUshort(bytes, 16);
                        bytes.Add((byte)(SocketaddrInfoOT.SinFamily >> 8));
                        bytes.Add((byte)SocketaddrInfoOT.SinFamily);
                        bytes.Add((byte)(SocketaddrInfoOT.SinPort >> 8));
                        bytes.Add((byte)SocketaddrInfoOT.SinPort);
                        AddUint(bytes, SocketaddrInfoOT.SinAddress);
                        for (int i = 0; i < 8; i++)
                            bytes.Add(0);
                    }
                    return bytes.ToArray();
                }
            }
        }
    }
}
