using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Explicit messaging of the EtherNet/IP: unconnected CIP requests (Get_Attribute_All,
    /// Get_Attribute_Single, Set_Attribute_Single) sent with SendRRData over a registered TCP session.
    /// </summary>
    public class EipExplicit
    {
        private const byte ServiceGetAttributeAll = 0x01;
        private const byte ServiceGetAttributeSingle = 0x0E;
        private const byte ServiceSetAttributeSingle = 0x10;

        private readonly object _lock = new object();
        private bool _isOpen;

        /// <summary>
        /// Zugehöriges Netzwerkgerät.
        /// </summary>
        public NetworkDevice Parent { get; set; }

        public Tcp Tcp { get; set; }

        public UInt32 SessionHandle { get; set; }

        /// <summary>
        /// Gibt an, ob eine Session für den azyklischen Zugriff registriert ist.
        /// </summary>
        public bool IsOpen
        {
            get { return _isOpen; }
            private set
            {
                _isOpen = value;
                Parent.InvokeChangeEvent(DeviceStateChanged.Acyclic);
            }
        }

        public EipExplicit(NetworkDevice parent)
        {
            Parent = parent;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Connects to the device's encapsulation port and registers a session.
        /// </summary>
        public bool Open()
        {
            lock (_lock)
            {
                if (IsOpen)
                    return true;
                Tcp = new Tcp(Parent.IpAddress, Parent.Port);
                SessionHandle = EthernetIp.RegisterSession(Parent, Tcp);
                if (SessionHandle > 0)
                {
                    IsOpen = true;
                    return true;
                }
                Parent.AddError(ErrorId.CipOpenFailed, "");
                Tcp.Close(true);
                Tcp = null;
                return false;
            }
        }

        public bool Close()
        {
            lock (_lock)
            {
                if (!IsOpen)
                    return true;
                SessionHandle = EthernetIp.UnRegisterSession(Parent, Tcp, SessionHandle);
                Tcp?.Close(false);
                Tcp = null;
                IsOpen = false;
                return true;
            }
        }

        public byte[] GetAttributeAll(int classId, int instanceId)
        {
            return Request(ServiceGetAttributeAll, classId, instanceId, -1, null);
        }

        public byte[] GetAttributeSingle(int classId, int instanceId, int attributeId)
        {
            return Request(ServiceGetAttributeSingle, classId, instanceId, attributeId, null);
        }

        public byte[] SetAttributeSingle(int classId, int instanceId, int attributeId, byte[] value)
        {
            return Request(ServiceSetAttributeSingle, classId, instanceId, attributeId, value);
        }

        /// <summary>
        /// Builds the unconnected request (service, path size in words, logical path, data) inside a
        /// SendRRData packet and returns the reply data behind the general and additional status,
        /// null on any error.
        /// </summary>
        private byte[] Request(byte service, int classId, int instanceId, int attributeId, byte[] value)
        {
            lock (_lock)
            {
                if (!IsOpen)
                {
                    Parent.AddError(ErrorId.NotConnected, "");
                    return null;
                }

                var path = new List<byte>();
                AddSegment(path, 0x20, classId);
                AddSegment(path, 0x24, instanceId);
                if (attributeId >= 0)
                    AddSegment(path, 0x30, attributeId);

                var cpf = new Encapsulation.CommonPacketFormat
                {
                    ItemCount = 0x02,
                    AddressItem = 0x0000,
                    AddressLength = 0x0000,
                    DataItem = 0x00B2
                };
                cpf.Data.Add(service);
                cpf.Data.Add((byte)(path.Count / 2));
                cpf.Data.AddRange(path);
                if (value != null)
                    cpf.Data.AddRange(value);
                cpf.DataLength = (UInt16)cpf.Data.Count;

                // Interface handle (4) and timeout (2) come before the common packet format.
                var encapsulation = new Encapsulation
                {
                    SessionHandle = SessionHandle,
                    Command = Encapsulation.CommandsEnum.SendRrData,
                    Payload = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }
                };
                var bCpf = cpf.Protocol;
                encapsulation.Length = (UInt16)(bCpf.Length + 6);
                var bEnc = encapsulation.Protocol;
                var fieldData = new byte[bEnc.Length + bCpf.Length];
                Buffer.BlockCopy(bEnc, 0, fieldData, 0, bEnc.Length);
                Buffer.BlockCopy(bCpf, 0, fieldData, bEnc.Length, bCpf.Length);

                if (!EthernetIp.TcpReadAndWrite(Parent, Tcp, fieldData, out byte[] recvBuff, 600, out int recvBytes))
                {
                    Parent.AddError(ErrorId.CipGetOrSetAttributeFailed, $"service 0x{service:X2}");
                    return null;
                }

                // CIP reply from byte 40: service | 0x80, reserved, general status, additional status size (words).
                if (recvBytes < 44 || recvBuff[40] != (byte)(service | 0x80))
                {
                    Parent.AddError(ErrorId.TcpProtocolToLessData, $"service 0x{service:X2}");
                    return null;
                }
                int dataLength = Helper.GetUshort(recvBuff, 38);
                int start = 44 + recvBuff[43] * 2;
                int count = Math.Min(40 + dataLength, recvBytes) - start;
                var data = new byte[Math.Max(count, 0)];
                if (count > 0)
                    Buffer.BlockCopy(recvBuff, start, data, 0, count);
                return data;
            }
        }

        /// <summary>
        /// Logical segment with an 8-bit value, or the 16-bit form (format bit set, pad byte) above 255.
        /// </summary>
        private static void AddSegment(List<byte> path, byte segment, int value)
        {
            if (value <= 0xFF)
            {
                path.Add(segment);
                path.Add((byte)value);
            }
            else
            {
                path.Add((byte)(segment | 0x01));
                path.Add(0x00);
                path.Add((byte)value);
                path.Add((byte)(value >> 8));
            }
        }
    }
}
