using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery
{
    /// <summary>
    /// A serial port found on this computer; its address is the port name (e.g. "COM3").
    /// </summary>
    public class DeviceSerialPort : Device
    {
        public DeviceSerialPort(string portName)
            : base(portName, portName)
        {
        }
    }
}
