using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection.Infrared;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection
{
    /// <summary>
    /// Opens a serial port by its name with the configured line settings. Half duplex is the
    /// infrared mode: the adapter hears its own transmission, so that echo is dropped.
    /// </summary>
    public class ConnectionAgentSerialPort : IConnectionAgent
    {
        public ConnectionAgentSerialPort(
            int baudRate,
            Handshake handshake = Handshake.None,
            Parity parity = Parity.None,
            int dataBits = 8,
            StopBits stopBits = StopBits.One,
            bool halfDuplex = false)
        {
            BaudRate = baudRate;
            Handshake = handshake;
            Parity = parity;
            DataBits = dataBits;
            StopBits = stopBits;
            HalfDuplex = halfDuplex;
        }

        /// <summary>
        /// Used by the next connect; an open connection keeps its rate.
        /// </summary>
        public int BaudRate { get; set; }

        public Handshake Handshake { get; }

        public Parity Parity { get; }

        public int DataBits { get; }

        public StopBits StopBits { get; }

        public bool HalfDuplex { get; }

        public Task<IDeviceConnection> ConnectAsync(string address) => ConnectAsync(address, CancellationToken.None);

        public Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }

            return Task.Run<IDeviceConnection>(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();

                var serialPort = new SerialPort(address, BaudRate, Parity, DataBits, StopBits)
                {
                    Handshake = Handshake
                };

                try
                {
                    serialPort.Open();
                    cancellationToken.ThrowIfCancellationRequested();
                }
                catch
                {
                    serialPort.Dispose();
                    throw;
                }

                Stream outputStream = HalfDuplex
                    ? new StreamSerialPortInfrared(serialPort)
                    : serialPort.BaseStream;
                return new DeviceConnectionSerialPort(serialPort, serialPort.BaseStream, outputStream, HalfDuplex);
            }, cancellationToken);
        }

        public void Dispose()
        {
        }
    }
}
