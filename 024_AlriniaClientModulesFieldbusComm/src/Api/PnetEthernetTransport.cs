using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RT;
using SharpPcap;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    public delegate void OnDcpMessageHandler(ConnectionInfoEthernet sender, ServiceIds serviceId, uint xid, ushort responseDelayFactor, Dictionary<BlockOptions, object> blocks);

    public delegate void OnAcyclicMessageHandler(ConnectionInfoEthernet sender, ushort alarmDestinationEndpoint, ushort alarmSourceEndpoint, PDUTypes pduType, AddFlags addFlags, ushort sendSeqNum, ushort ackSeqNum, ushort varPartLen, Stream data);

    public delegate void OnCyclicMessageHandler(ConnectionInfoEthernet sender, ushort cycleCounter, DataStatus dataStatus, TransferStatus transferStatus, Stream data, int dataLength);

    /// <summary>
    /// PROFINET layer 2 (EtherType 0x8892) on one network card: DCP (identify, get, set), alarm
    /// PDUs and RT class 1 cyclic frames.
    /// </summary>
    public class PnetEthernetTransport : IDisposable
    {
        public const ushort EtherType = 0x8892;
        public const ushort FrameIdDcpGetSet = 0xFEFD;
        public const ushort FrameIdDcpIdentifyRequest = 0xFEFE;
        public const ushort FrameIdDcpIdentifyResponse = 0xFEFF;
        public const ushort FrameIdAlarmHigh = 0xFC01;
        public const ushort FrameIdAlarmLow = 0xFE01;

        /// <summary>Multicast destination of DCP Identify requests.</summary>
        public static readonly PhysicalAddress IdentifyMulticast = new PhysicalAddress(new byte[] { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 });

        private readonly IFieldbus _fieldbus;
        private readonly IEthernetPort _port;
        private int _xid;

        public event OnDcpMessageHandler OnDcpMessage;
        public event OnAcyclicMessageHandler OnAcyclicMessage;
        public event OnCyclicMessageHandler OnCyclicMessage;

        /// <summary>
        /// pcapAdapter is the capture device of the network list, or any IEthernetPort.
        /// </summary>
        public PnetEthernetTransport(IFieldbus fieldbus, object pcapAdapter)
        {
            _fieldbus = fieldbus;
            _port = pcapAdapter as IEthernetPort ?? new PcapEthernetPort((ILiveDevice)pcapAdapter);
        }

        /// <summary>
        /// Version text of the installed packet capture library; throws when none is installed.
        /// </summary>
        public static string PcapVersion => Pcap.Version;

        public bool IsOpen => _port.IsOpen;

        public PhysicalAddress MacAddress => _port.MacAddress;

        public void Open()
        {
            if (_port.IsOpen)
            {
                return;
            }
            _port.FrameReceived += HandleFrame;
            try
            {
                _port.Open();
            }
            catch (Exception ex)
            {
                _port.FrameReceived -= HandleFrame;
                Logger.WriteError(_fieldbus, Common.Logic.ErrorId.AdapterFailure, ex.Message);
            }
        }

        public void Dispose()
        {
            _port.FrameReceived -= HandleFrame;
            _port.Close();
        }

        /// <summary>
        /// True when both addresses lie in the same subnet of the card's mask; any null is false.
        /// </summary>
        public static bool CheckIfIpMatch(IPAddress ip, IPAddress subnetMask, IPAddress deviceIp)
        {
            if (ip == null || subnetMask == null || deviceIp == null)
            {
                return false;
            }
            var a = ip.GetAddressBytes();
            var m = subnetMask.GetAddressBytes();
            var d = deviceIp.GetAddressBytes();
            if (a.Length != m.Length || a.Length != d.Length)
            {
                return false;
            }
            for (var i = 0; i < a.Length; i++)
            {
                if ((a[i] & m[i]) != (d[i] & m[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #region DCP requests

        public void SendIdentifyBroadcast()
        {
            // All/All selects every station; response delay factor 1 spreads answers over 10 ms.
            var blocks = new MemoryStream();
            blocks.WriteByte(0xFF);
            blocks.WriteByte(0xFF);
            BigEndian.WriteUInt16(blocks, 0);
            SendDcp(IdentifyMulticast, FrameIdDcpIdentifyRequest, ServiceIds.Identify, 1, blocks.ToArray());
        }

        public void SendGetDcpValue(PhysicalAddress destination, BlockOptions blockOption)
        {
            var blocks = new MemoryStream();
            BigEndian.WriteUInt16(blocks, (ushort)blockOption);
            SendDcp(destination, FrameIdDcpGetSet, ServiceIds.Get, 0, blocks.ToArray());
        }

        public void SendSetNameRequest(PhysicalAddress destination, string name)
        {
            // Station names are lower case in PROFINET.
            SendSet(destination, BlockOptions.DeviceProperties_NameOfStation, 1, Encoding.ASCII.GetBytes(name.ToLowerInvariant()));
        }

        public void SendSetIpAddressRequest(PhysicalAddress destination, IpInfo ipInfo)
        {
            var data = new MemoryStream();
            data.Write(ipInfo.Ip.GetAddressBytes(), 0, 4);
            data.Write(ipInfo.SubnetMask.GetAddressBytes(), 0, 4);
            data.Write(ipInfo.Gateway.GetAddressBytes(), 0, 4);
            SendSet(destination, BlockOptions.IP_IP, (ushort)ipInfo.Info, data.ToArray());
        }

        public void SendSetFactoryResetRequest(PhysicalAddress destination)
        {
            SendSet(destination, BlockOptions.VendorSpecific_RESET_TO_FACTORY, 0, new byte[0]);
        }

        /// <summary>Flash the station LEDs: Control/Signal with signal value 0x0100.</summary>
        public void SendSetSignalRequest(PhysicalAddress destination)
        {
            SendSet(destination, BlockOptions.VendorSpecific_SIGNAL_VALUE, 0, new byte[] { 0x01, 0x00 });
        }

        private void SendSet(PhysicalAddress destination, BlockOptions option, ushort qualifier, byte[] data)
        {
            var blocks = new MemoryStream();
            WriteBlock(blocks, option, qualifier, data);
            // Control/Stop closes the set transaction.
            WriteBlock(blocks, BlockOptions.Control | (BlockOptions)0x0002, 0, new byte[0]);
            SendDcp(destination, FrameIdDcpGetSet, ServiceIds.Set, 0, blocks.ToArray());
        }

        private static void WriteBlock(Stream s, BlockOptions option, ushort qualifier, byte[] data)
        {
            BigEndian.WriteUInt16(s, (ushort)option);
            BigEndian.WriteUInt16(s, (ushort)(2 + data.Length));
            BigEndian.WriteUInt16(s, qualifier);
            s.Write(data, 0, data.Length);
            if (data.Length % 2 != 0)
            {
                s.WriteByte(0);
            }
        }

        private void SendDcp(PhysicalAddress destination, ushort frameId, ServiceIds service, ushort responseDelay, byte[] blocks)
        {
            var s = StartFrame(destination, frameId);
            s.WriteByte((byte)((ushort)service >> 8));
            s.WriteByte((byte)service);
            BigEndian.WriteUInt32(s, (uint)Interlocked.Increment(ref _xid));
            BigEndian.WriteUInt16(s, responseDelay);
            BigEndian.WriteUInt16(s, (ushort)blocks.Length);
            s.Write(blocks, 0, blocks.Length);
            SendFrame(s);
        }

        #endregion DCP requests

        #region RT / alarm

        /// <summary>
        /// One RT class 1 output frame: IO data, cycle counter, data status (primary, valid, run,
        /// no problem) and transfer status.
        /// </summary>
        public void SendCyclicData(PhysicalAddress destination, ushort frameId, ushort cycleCounter, byte[] data)
        {
            var s = StartFrame(destination, frameId);
            s.Write(data, 0, data.Length);
            BigEndian.WriteUInt16(s, cycleCounter);
            s.WriteByte((byte)(DataStatus.State | DataStatus.DataValid | DataStatus.ProviderState | DataStatus.StationProblemIndicator));
            s.WriteByte((byte)TransferStatus.OK);
            SendFrame(s);
        }

        public void SendAlarmAck(PhysicalAddress destination, ushort alarmDestinationEndpoint, ushort alarmSourceEndpoint, PDUTypes pduType, AddFlags addFlags, ushort sendSeqNum, ushort ackSeqNum)
        {
            var s = StartFrame(destination, FrameIdAlarmLow);
            BigEndian.WriteUInt16(s, alarmDestinationEndpoint);
            BigEndian.WriteUInt16(s, alarmSourceEndpoint);
            s.WriteByte((byte)(pduType & ~PDUTypes.AckReq));
            // An ack itself asks for no ack.
            s.WriteByte((byte)(addFlags & ~AddFlags.TAck));
            BigEndian.WriteUInt16(s, sendSeqNum);
            BigEndian.WriteUInt16(s, ackSeqNum);
            BigEndian.WriteUInt16(s, 0);
            SendFrame(s);
        }

        #endregion RT / alarm

        private MemoryStream StartFrame(PhysicalAddress destination, ushort frameId)
        {
            var s = new MemoryStream();
            s.Write(destination.GetAddressBytes(), 0, 6);
            s.Write(_port.MacAddress.GetAddressBytes(), 0, 6);
            BigEndian.WriteUInt16(s, EtherType);
            BigEndian.WriteUInt16(s, frameId);
            return s;
        }

        private void SendFrame(MemoryStream s)
        {
            // Ethernet minimum frame size without FCS.
            while (s.Length < 60)
            {
                s.WriteByte(0);
            }
            _port.Send(s.ToArray());
        }

        #region Receive

        /// <summary>
        /// Dispatches one received frame (VLAN tag allowed) by its frame id; frames of other
        /// EtherTypes or too short are dropped.
        /// </summary>
        public void HandleFrame(byte[] frame)
        {
            if (frame == null || frame.Length < 16)
            {
                return;
            }
            var offset = 12;
            var etherType = BigEndian.GetUInt16(frame, offset);
            if (etherType == 0x8100)
            {
                offset += 4;
                etherType = BigEndian.GetUInt16(frame, offset);
            }
            if (etherType != EtherType || frame.Length < offset + 4)
            {
                return;
            }
            var dst = new PhysicalAddress(Sub(frame, 0, 6));
            var src = new PhysicalAddress(Sub(frame, 6, 6));
            var sender = new ConnectionInfoEthernet(src, dst);
            var frameId = BigEndian.GetUInt16(frame, offset + 2);
            var pdu = offset + 4;
            try
            {
                if (frameId == FrameIdDcpGetSet || frameId == FrameIdDcpIdentifyResponse)
                {
                    HandleDcp(sender, frame, pdu);
                }
                else if (frameId == FrameIdAlarmHigh || frameId == FrameIdAlarmLow)
                {
                    HandleAlarm(sender, frame, pdu);
                }
                else if (frameId >= 0x8000 && frameId < 0xC000)
                {
                    // IO data, then cycle counter (2), data status (1), transfer status (1).
                    var dataLength = frame.Length - pdu - 4;
                    if (dataLength < 0)
                    {
                        return;
                    }
                    var end = pdu + dataLength;
                    OnCyclicMessage?.Invoke(sender, BigEndian.GetUInt16(frame, end), (DataStatus)frame[end + 2], (TransferStatus)frame[end + 3],
                        new MemoryStream(frame, pdu, dataLength, false), dataLength);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(_fieldbus, Common.Logic.ErrorId.InvalidData, $"Frame 0x{frameId:X4}: {ex.Message}");
            }
        }

        private void HandleDcp(ConnectionInfoEthernet sender, byte[] frame, int pdu)
        {
            var serviceId = frame[pdu];
            var serviceType = frame[pdu + 1];
            var xid = BigEndian.GetUInt32(frame, pdu + 2);
            var responseDelay = BigEndian.GetUInt16(frame, pdu + 6);
            var length = BigEndian.GetUInt16(frame, pdu + 8);
            var blocks = new Dictionary<BlockOptions, object>();
            var isResponse = (serviceType & 0x01) != 0;
            var service = (ServiceIds)(serviceId << 8);
            var pos = pdu + 10;
            var end = Math.Min(frame.Length, pos + length);
            while (pos + 4 <= end)
            {
                var option = (BlockOptions)BigEndian.GetUInt16(frame, pos);
                var blockLength = BigEndian.GetUInt16(frame, pos + 2);
                var data = pos + 4;
                if (data + blockLength > end)
                {
                    break;
                }
                blocks[option] = ParseBlock(option, frame, data, blockLength, isResponse);
                pos = data + blockLength + (blockLength % 2);
            }

            if (isResponse && (service == ServiceIds.Get || service == ServiceIds.Set))
            {
                // A get answer carries the value blocks and only a Control/Response block when the
                // option failed: a missing one counts as ok, kept after the values.
                if (!blocks.ContainsKey(BlockOptions.Control | BlockOptions.Response))
                {
                    blocks[BlockOptions.Control | BlockOptions.Response] = new ResponseStatus(BlockOptions.All, 0);
                }
                service = ServiceIds.GetSet;
            }
            OnDcpMessage?.Invoke(sender, service | (isResponse ? ServiceIds.Response : ServiceIds.Request), xid, responseDelay, blocks);
        }

        private static object ParseBlock(BlockOptions option, byte[] frame, int data, int length, bool isResponse)
        {
            // Response blocks start with a 2 byte block info, request blocks with a qualifier.
            var value = data + 2;
            var valueLength = length - 2;
            switch (option)
            {
                case BlockOptions.Control | BlockOptions.Response:
                    return new ResponseStatus((BlockOptions)BigEndian.GetUInt16(frame, data), frame[data + 2]);
                case BlockOptions.DeviceProperties_NameOfStation:
                    return Encoding.ASCII.GetString(frame, value, valueLength);
                case BlockOptions.IP_IP:
                    return new IpInfo((BlockInfo)BigEndian.GetUInt16(frame, data), Sub(frame, value, 4), Sub(frame, value + 4, 4), Sub(frame, value + 8, 4));
                case BlockOptions.DeviceProperties_VendorIDAndDeviceId:
                    return new DeviceIdInfo(BigEndian.GetUInt16(frame, value), BigEndian.GetUInt16(frame, value + 2));
                default:
                    return Sub(frame, value, Math.Max(0, valueLength));
            }
        }

        private void HandleAlarm(ConnectionInfoEthernet sender, byte[] frame, int pdu)
        {
            var dst = BigEndian.GetUInt16(frame, pdu);
            var src = BigEndian.GetUInt16(frame, pdu + 2);
            var pduType = (PDUTypes)frame[pdu + 4];
            var addFlags = (AddFlags)frame[pdu + 5];
            if ((addFlags & AddFlags.TAck) == AddFlags.TAck)
            {
                pduType |= PDUTypes.AckReq;
            }
            var sendSeq = BigEndian.GetUInt16(frame, pdu + 6);
            var ackSeq = BigEndian.GetUInt16(frame, pdu + 8);
            var varPartLen = BigEndian.GetUInt16(frame, pdu + 10);
            var data = pdu + 12;
            var len = Math.Max(0, Math.Min(varPartLen, frame.Length - data));
            OnAcyclicMessage?.Invoke(sender, dst, src, pduType, addFlags, sendSeq, ackSeq, varPartLen, new MemoryStream(frame, data, len, false));
        }

        private static byte[] Sub(byte[] b, int offset, int length)
        {
            var r = new byte[length];
            Array.Copy(b, offset, r, 0, length);
            return r;
        }

        #endregion Receive
    }
}
