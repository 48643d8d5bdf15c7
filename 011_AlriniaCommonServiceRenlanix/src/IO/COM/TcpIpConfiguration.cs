using System.Net;

namespace Alrinia.Common.Service.Renlanix.IO.COM
{
    /// <summary>
    /// This class contains Ip-port configuration data needed to create an instance of 
    /// <see cref="AsynchTcpIpPortInterface"/> class.
    /// </summary>
    public class TcpIpConfiguration
    {
        /// <summary>
        /// No range checks are made here; ModbusConfiguration fills these from its Tcp or Sima
        /// fields.
        /// </summary>
        public uint Port { get; set; }
        public IPAddress IpAddress { get; set; }
        public ushort ResponseTimeout { get; set; }
        public ushort TunnelDelay { get; set; }
    }
}
