using System;
using System.Net.NetworkInformation;
using SharpPcap;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    /// <summary>
    /// Raw Ethernet access of one network card: whole frames (from the destination MAC on) in and
    /// out.
    /// </summary>
    public interface IEthernetPort
    {
        PhysicalAddress MacAddress { get; }
        bool IsOpen { get; }
        void Open();
        void Close();
        void Send(byte[] frame);
        event Action<byte[]> FrameReceived;
    }

    /// <summary>
    /// Packet-capture port: captures PROFINET (0x8892) frames in promiscuous mode and injects raw
    /// frames.
    /// </summary>
    internal class PcapEthernetPort : IEthernetPort
    {
        private readonly ILiveDevice _device;

        public PcapEthernetPort(ILiveDevice device)
        {
            _device = device;
        }

        public PhysicalAddress MacAddress => _device.MacAddress;
        public bool IsOpen { get; private set; }
        public event Action<byte[]> FrameReceived;

        public void Open()
        {
            _device.OnPacketArrival += OnPacketArrival;
            _device.Open(DeviceModes.Promiscuous, 10);
            _device.Filter = "ether proto 0x8892";
            _device.StartCapture();
            IsOpen = true;
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            _device.OnPacketArrival -= OnPacketArrival;
            try
            {
                _device.StopCapture();
            }
            finally
            {
                _device.Close();
            }
        }

        public void Send(byte[] frame)
        {
            _device.SendPacket(frame);
        }

        private void OnPacketArrival(object sender, PacketCapture e)
        {
            FrameReceived?.Invoke(e.GetPacket().Data);
        }
    }
}
