using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// One host network interface. Devices are found with a ListIdentity broadcast to the subnet.
    /// </summary>
    public class NetworkAdapter : IAdapterApi
    {
        #region Eigenschaften
        public EthernetIp Parent { get; }
        /// <inheritdoc />
        public string Name { get; set; }
        /// <inheritdoc />
        public string Description { get; set; }
        /// <inheritdoc />
        public IPAddress IpAddress { get; set; }
        /// <inheritdoc />
        public IPAddress SubnetMask { get; set; }
        /// <inheritdoc />
        public bool IsDhcpActive { get; set; }
        /// <summary>
        /// UDP port of the ListIdentity request, 0xAF12 = 44818 by standard.
        /// </summary>
        public ushort Port { get; set; } = 0xAF12;
        /// <inheritdoc />
        public List<IDeviceApi> NetworkDevices { get; } = new List<IDeviceApi>();
        /// <inheritdoc />
        public bool HasError => Error != null;
        /// <inheritdoc />
        public Error Error { get; set; }
        #endregion Eigenschaften

        public NetworkAdapter(EthernetIp parent)
        {
            Parent = parent;
        }

        #region Methoden
        /// <inheritdoc />
        public void ClearError()
        {
            Error = null;
        }

        /// <inheritdoc />
        public void ClearDevices()
        {
            foreach (var device in NetworkDevices.OfType<NetworkDevice>())
                device.Dispose();
            NetworkDevices.Clear();
        }

        /// <summary>
        /// Sends ListIdentity to the broadcast address of the subnet and collects every reply until
        /// the timeout. Known devices (same address) are kept and updated, new ones are added, and
        /// devices that did not answer are removed.
        /// </summary>
        public async Task DiscoverNetworkDevicesAsync(int timeout = 3000)
        {
            try
            {
                var request = new Encapsulation { Command = Encapsulation.CommandsEnum.ListIdentity }.Protocol;
                var udp = new Udp(GetBroadcastAddress().ToString(), Port);
                udp.Client.EnableBroadcast = true;
                udp.Client.Client.Bind(new IPEndPoint(IpAddress, 0));
                udp.Send(request);
                await udp.ReceiveAsync(timeout, 0);

                var found = new List<IDeviceApi>();
                byte[] reply;
                while ((reply = udp.GetReceivedData()) != null)
                {
                    var device = ParseIdentity(reply);
                    if (device != null && found.All(d => d.IpAddress != device.IpAddress))
                        found.Add(device);
                }
                foreach (var gone in NetworkDevices.Where(d => found.All(f => f != d)).OfType<NetworkDevice>().ToList())
                {
                    gone.IsDiscovered = false;
                    gone.Dispose();
                }
                NetworkDevices.Clear();
                NetworkDevices.AddRange(found);
            }
            catch (Exception ex)
            {
                Error = Error.Add(Error, new Error(ErrorId.DiscoveryFailure, ex.Message, ex));
                Parent?.InvokeErrorEvent(Error);
            }
        }

        private IPAddress GetBroadcastAddress()
        {
            var ip = IpAddress.GetAddressBytes();
            var mask = (SubnetMask ?? IPAddress.Any).GetAddressBytes();
            var broadcast = new byte[4];
            for (int i = 0; i < 4; i++)
                broadcast[i] = (byte)(ip[i] | ~mask[i]);
            return new IPAddress(broadcast);
        }

        /// <summary>
        /// ListIdentity reply: header (24), item count, identity item (type 0x0C, length), protocol
        /// version, socket address (port and address in network order), vendor, device type,
        /// product code, revision, status, serial number, product name (short string), state.
        /// </summary>
        private NetworkDevice ParseIdentity(byte[] reply)
        {
            if (reply.Length < 63 || Helper.GetUshort(reply, 0) != (ushort)Encapsulation.CommandsEnum.ListIdentity
                || Helper.GetUshort(reply, 24) < 1 || Helper.GetUshort(reply, 26) != 0x0C)
                return null;
            int nameLength = reply[62];
            if (reply.Length < 63 + nameLength)
                return null;

            string ipAddress = new IPAddress(new[] { reply[36], reply[37], reply[38], reply[39] }).ToString();
            var device = NetworkDevices.OfType<NetworkDevice>().FirstOrDefault(d => d.IpAddress == ipAddress)
                ?? new NetworkDevice(ipAddress) { NetworkAdapter = this };
            device.ItemLength = Helper.GetUshort(reply, 28);
            device.EncapsulationProtocolVersion = Helper.GetUshort(reply, 30);
            device.Port = (ushort)((reply[34] << 8) | reply[35]);
            device.VendorId = Helper.GetUshort(reply, 48);
            device.DeviceType = Helper.GetUshort(reply, 50);
            device.ProductCode = Helper.GetUshort(reply, 52);
            device.Revision = new[] { reply[54], reply[55] };
            device.Status = Helper.GetUshort(reply, 56);
            device.SerialNumber = Helper.GetUint(reply, 58);
            device.ProductName = Encoding.ASCII.GetString(reply, 63, nameLength);
            device.State = reply.Length > 63 + nameLength ? reply[63 + nameLength] : (byte)0;
            device.IsDiscovered = true;
            return device;
        }
        #endregion Methoden
    }
}
