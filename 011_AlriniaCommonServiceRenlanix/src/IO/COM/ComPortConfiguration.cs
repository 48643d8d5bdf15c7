using System.IO.Ports;
namespace Alrinia.Common.Service.Renlanix.IO.COM
{
    /// <summary>
    /// This class contains com port configuration data needed to create an instance of <see   cref="ComPortInterface"/> class.
    /// </summary>
    public class ComPortConfiguration
    {
        /// <summary>
        /// Gets or sets the name of  the port, i.e. "COM1", "COM2"...
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Gets or sets the parity bit enable/disable and parity type (even, odd, space)
        /// </summary>
        public Parity Parity { get; set; }

        /// <summary>
        /// Gets or sets the number of stop bits.
        /// </summary>
        public StopBits StopBits { get; set; }

        /// <summary>
        /// Gets or sets the rate in bits per second at which the port is opening.
        /// </summary>
        public BaudRate BaudRate { get; set; }
    }
}
