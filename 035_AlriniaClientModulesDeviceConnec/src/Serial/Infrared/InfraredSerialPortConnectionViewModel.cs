/*
 * Serial-port discovery view model for infrared adapters, which always connects at 57600 baud with
 * the infrared flag set on every port's connection agent and turns off baud-rate choice.
 */
using System.Collections.Generic;
using System.IO.Ports;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial.Infrared
{
    public class InfraredSerialPortConnectionViewModel : SerialPortConnectionViewModel
    {
        private const int InfraredDefaultBaudRate = 57600;
        
        public InfraredSerialPortConnectionViewModel(
            DiscoveryManager<DeviceSerialPort> discoveryManager, 
            List<string>? filter = null) 
            : base(discoveryManager, filter)
        {
            // DefaultBaudRate is static, so this assignment also changes the value later read by
            // the base class and by ConnectSerialDeviceAsync's fallback.
            DefaultBaudRate = InfraredDefaultBaudRate;
            VariableBaudRate = false;
        }

        protected override SerialPortViewModel Transform(DeviceSerialPort baseDevice)
        {
            // Uses the constant, not DefaultBaudRate, so every listed port gets 57600 with the
            // final agent flag true, matching ConnectSerialInfraredDeviceAsync.
            return new SerialPortViewModel(baseDevice, new ConnectionAgentSerialPort(InfraredDefaultBaudRate, Handshake.None, Parity.None, 8, StopBits.One, true));
        }
    }
}
