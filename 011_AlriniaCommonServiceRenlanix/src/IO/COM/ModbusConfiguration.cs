/*
 * Holds one set of connection settings for three transports: a Modbus TCP endpoint, a second TCP
 * endpoint for SIMA tunneling, and serial-port parameters, with ConnectionType choosing which
 * applies. The Get methods copy the relevant subset into the narrower configuration objects used
 * per transport.
 */
using System.IO.Ports;
using System.Net;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Common.Service.Renlanix.IO.COM
{
    public class ModbusConfiguration
    {
        public uint TcpPort { get; set; }
        public IPAddress TcpIpAddress { get; set; }
        public ushort TcpIpResponseTimeout { get; set; }
        public ushort TcpIpTunnelDelay { get; set; }

        public uint SimaTcpPort { get; set; }
        public IPAddress SimaTcpIpAddress { get; set; }
        public ushort SimaTcpIpResponseTimeout { get; set; }
        public ushort SimaTcpIpTunnelDelay { get; set; }

        public string Port { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public BaudRate BaudRate { get; set; }
        public ConnectionType ConnectionType { get; set; }

        /// <summary>
        /// Recomputed on each read from the current ConnectionType; the IP address for the selected
        /// TCP type must be set, since ToString is called on it.
        /// </summary>
        public string AdapterName => GetAdapterName();
        private string GetAdapterName()
        {
            switch (ConnectionType)
            {
                case ConnectionType.ModbusTcp:
                    return this.TcpIpAddress.ToString();
                case ConnectionType.SimaTunneling:
                    return this.SimaTcpIpAddress.ToString();
                // Any other connection type falls back to the serial port name.
                default:
                    return Port;
            }
        }

        /// <summary>
        /// Builds a new object from the primary TCP fields; the IPAddress instance is shared, not
        /// copied.
        /// </summary>
        public TcpIpConfiguration GetTcpIpConfiguration()
        {
            return new TcpIpConfiguration()
            {
                IpAddress = TcpIpAddress,
                Port = TcpPort,
                ResponseTimeout = TcpIpResponseTimeout,
                TunnelDelay = TcpIpTunnelDelay
            };
        }

        public ComPortConfiguration GetComPortConfiguration()
        {
            return new ComPortConfiguration()
            {
                Parity = Parity,
                Port = Port,
                BaudRate = BaudRate,
                StopBits = StopBits
            };
        }

        /// <summary>
        /// Same mapping as GetTcpIpConfiguration, but taken from the Sima-prefixed fields.
        /// </summary>
        public TcpIpConfiguration GetSimaConfiguration()
        {
            return new TcpIpConfiguration()
            {
                IpAddress = SimaTcpIpAddress,
                Port = SimaTcpPort,
                ResponseTimeout = SimaTcpIpResponseTimeout,
                TunnelDelay = SimaTcpIpTunnelDelay
            };
        }
    }
}
