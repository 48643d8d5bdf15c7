using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// EtherNet/IP driver api: the host's network adapters with the devices found on them, and the
    /// encapsulation session services shared by explicit and implicit messaging.
    /// </summary>
    public class EthernetIp : IEthernetIpApi
    {
        #region Eigenschaften
        /// <inheritdoc />
        public List<IAdapterApi> NetworkAdapters { get; private set; } = new List<IAdapterApi>();
        public Error Error { get; set; }
        /// <inheritdoc />
        public bool HasError => Error != null;
        /// <inheritdoc />
        public string ErrorMessage => Error?.GetErrorText() ?? string.Empty;
        /// <inheritdoc />
        public event EventHandler ErrorEvent;
        /// <inheritdoc />
        public event EventHandler DeviceStateChanged;
        #endregion Eigenschaften

        #region Methoden
        /// <inheritdoc />
        public void ClearError()
        {
            Error = null;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            foreach (var adapter in NetworkAdapters)
            {
                adapter.ClearDevices();
            }
            NetworkAdapters.Clear();
        }

        /// <summary>
        /// Every operational interface with an IPv4 address becomes one adapter per address.
        /// </summary>
        public List<IAdapterApi> DiscoverNetworkAdapters()
        {
            var adapters = new List<IAdapterApi>();
            try
            {
                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    var properties = nic.GetIPProperties();
                    bool isDhcp = false;
                    try
                    {
                        isDhcp = properties.GetIPv4Properties()?.IsDhcpEnabled ?? false;
                    }
                    catch (PlatformNotSupportedException)
                    {
                    }
                    foreach (var address in properties.UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                    {
                        adapters.Add(new NetworkAdapter(this)
                        {
                            Name = nic.Name,
                            Description = nic.Description,
                            IpAddress = address.Address,
                            SubnetMask = address.IPv4Mask,
                            IsDhcpActive = isDhcp
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Error = Error.Add(Error, new Error(ErrorId.AdapterFailure, ex.Message, ex));
                InvokeErrorEvent(Error);
            }
            NetworkAdapters = adapters;
            return adapters;
        }

        /// <inheritdoc />
        public async Task DiscoverNetworkDevicesAsync(int timeoutPerInterface = 1000)
        {
            if (NetworkAdapters.Count == 0)
                DiscoverNetworkAdapters();
            await Task.WhenAll(NetworkAdapters.Select(a => a.DiscoverNetworkDevicesAsync(timeoutPerInterface)));
        }

        /// <inheritdoc />
        public IDeviceApi GetDevice(string ipAddress)
        {
            return NetworkAdapters.SelectMany(a => a.NetworkDevices).FirstOrDefault(d => d.IpAddress == ipAddress);
        }

        /// <inheritdoc />
        public void ClearAllErrors()
        {
            ClearError();
            foreach (var adapter in NetworkAdapters)
            {
                adapter.ClearError();
                foreach (var device in adapter.NetworkDevices)
                    device.ClearError();
            }
        }

        /// <inheritdoc />
        public int CountAllErrors()
        {
            return AllErrors().Count();
        }

        /// <inheritdoc />
        public string GetAllErrors()
        {
            return string.Join(Environment.NewLine, AllErrors().Select(e => e.GetErrorText()));
        }

        private IEnumerable<Error> AllErrors()
        {
            var errors = new List<Error> { Error };
            foreach (var adapter in NetworkAdapters)
            {
                errors.Add(adapter.Error);
                errors.AddRange(adapter.NetworkDevices.Select(d => d.Error));
            }
            return errors.Where(e => e != null);
        }

        /// <summary>
        /// The sender is the boxed (device, state) tuple the fieldbus layer expects.
        /// </summary>
        internal void InvokeDeviceStateChangedEvent(IDeviceApi device, DeviceStateChanged stateChanged)
        {
            object sender = (device, stateChanged);
            DeviceStateChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal void InvokeErrorEvent(Error error)
        {
            ErrorEvent?.Invoke(error, EventArgs.Empty);
        }
        #endregion Methoden

        #region Encapsulation-Sessions
        /// <summary>
        /// RegisterSession (protocol version 1, no options); returns the session handle of the
        /// reply, 0 if none was registered.
        /// </summary>
        internal static UInt32 RegisterSession(NetworkDevice device, Tcp tcp)
        {
            var encapsulation = new Encapsulation
            {
                Command = Encapsulation.CommandsEnum.RegisterSession,
                Length = 4,
                Payload = { 0x01, 0x00, 0x00, 0x00 }
            };
            if (!TcpReadAndWrite(device, tcp, encapsulation.Protocol, out byte[] recvBuff, 28, out int recvBytes))
            {
                device.AddError(ErrorId.TcpRegisterSessionFailed, tcp.ErrorMessage ?? "");
                return 0;
            }
            return Helper.GetUint(recvBuff, 4);
        }

        /// <summary>
        /// UnRegisterSession has no reply; returns the handle that stays valid, which is 0.
        /// </summary>
        internal static UInt32 UnRegisterSession(NetworkDevice device, Tcp tcp, UInt32 sessionHandle)
        {
            if (sessionHandle == 0 || tcp == null || !tcp.IsOpen)
                return 0;
            var encapsulation = new Encapsulation
            {
                Command = Encapsulation.CommandsEnum.UnRegisterSession,
                SessionHandle = sessionHandle
            };
            try
            {
                var data = encapsulation.Protocol;
                tcp.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                device.AddError(ErrorId.TcpUnregisterSessionFailed, ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Sends one encapsulation packet and reads the whole reply (header plus its length). False
        /// when the connection fails, the reply is shorter than a header, the encapsulation status is
        /// not 0 or, for SendRRData, the CIP general status is not 0.
        /// </summary>
        internal static bool TcpReadAndWrite(NetworkDevice device, Tcp tcp, byte[] data, out byte[] recvBuff, int recvSize, out int recvBytes)
        {
            recvBuff = null;
            recvBytes = 0;
            try
            {
                recvBytes = tcp.WriteAndRead(data, out recvBuff, recvSize);
                if (!tcp.IsOpen)
                {
                    device.AddError(ErrorId.TcpException, tcp.ErrorMessage ?? "");
                    return false;
                }
                if (recvBytes >= Encapsulation.HeaderLength)
                {
                    int total = Math.Min(recvSize, Encapsulation.HeaderLength + Helper.GetUshort(recvBuff, 2));
                    while (recvBytes < total)
                    {
                        int n = tcp.Read(recvBuff, recvBytes, total - recvBytes);
                        if (n <= 0)
                            break;
                        recvBytes += n;
                    }
                }
            }
            catch (Exception ex)
            {
                device.AddError(ErrorId.TcpException, ex.Message);
                return false;
            }

            if (recvBytes < Encapsulation.HeaderLength)
            {
                device.AddError(ErrorId.TcpProtocolToLessData, $"{recvBytes} bytes");
                return false;
            }
            UInt32 status = Helper.GetUint(recvBuff, 8);
            if (status != 0)
            {
                device.AddError(ErrorId.TcpStatusError, $"0x{status:X8}");
                return false;
            }
            if (Helper.GetUshort(recvBuff, 0) == (UInt16)Encapsulation.CommandsEnum.SendRrData && recvBytes > 42 && recvBuff[42] != 0)
            {
                device.AddError(ErrorId.CipStatusError, $"0x{recvBuff[42]:X2}");
                return false;
            }
            return true;
        }
        #endregion Encapsulation-Sessions
    }
}
