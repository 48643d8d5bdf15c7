using System.IO;
using System.IO.Ports;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection
{
    /// <summary>
    /// An open serial port; closing the connection closes the port.
    /// </summary>
    public class DeviceConnectionSerialPort : Common.Logic.Base.Connection.DeviceConnection
    {
        private readonly SerialPort _serialPort;
        private readonly bool _isInfrared;

        public DeviceConnectionSerialPort(SerialPort serialPort, Stream inputStream, Stream outputStream, bool isInfrared)
            : base(inputStream, outputStream, serialPort.ReadBufferSize)
        {
            _serialPort = serialPort;
            _isInfrared = isInfrared;
        }

        protected override DeviceConnectionInfo CreateDeviceConnectionInfo()
        {
            return new DeviceConnectionInfo(
                _isInfrared ? ConnectionType.SerialInfrared : ConnectionType.Serial,
                _serialPort.PortName);
        }

        public override void Close()
        {
            base.Close();
            _serialPort.Dispose();
        }
    }
}
