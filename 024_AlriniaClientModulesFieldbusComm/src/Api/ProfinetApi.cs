using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SharpPcap;
using SharpPcap.LibPcap;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    /// <summary>One network card as the packet capture library lists it.</summary>
    public class NetworkInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string NetworkId { get; set; }
        public bool IsDhcpActive { get; set; }
        public IPAddress IpAddress { get; set; }
        public IPAddress SubnetMask { get; set; }
        public object PcapAdapter { get; set; }
    }

    public static class ProfinetApi
    {
        /// <summary>
        /// Every capture device with its first IPv4 address; the DHCP flag comes from the
        /// operating system's interface of the same MAC address where it reports one.
        /// </summary>
        public static List<NetworkInfo> GetNetworkList()
        {
            var list = new List<NetworkInfo>();
            var interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var device in CaptureDeviceList.Instance)
            {
                var info = new NetworkInfo
                {
                    Name = device.Name,
                    Description = device.Description,
                    NetworkId = device.Name,
                    PcapAdapter = device,
                };
                if (device is LibPcapLiveDevice pcap)
                {
                    info.Name = pcap.Interface.FriendlyName ?? pcap.Name;
                    var v4 = pcap.Addresses.FirstOrDefault(a => a.Addr?.ipAddress?.AddressFamily == AddressFamily.InterNetwork);
                    info.IpAddress = v4?.Addr?.ipAddress;
                    info.SubnetMask = v4?.Netmask?.ipAddress;
                }
                var nic = interfaces.FirstOrDefault(n => device.MacAddress != null && n.GetPhysicalAddress().Equals(device.MacAddress));
                if (nic != null)
                {
                    try
                    {
                        info.IsDhcpActive = nic.GetIPProperties().GetIPv4Properties()?.IsDhcpEnabled ?? false;
                    }
                    catch (PlatformNotSupportedException)
                    {
                    }
                }
                list.Add(info);
            }
            return list;
        }
    }
}
