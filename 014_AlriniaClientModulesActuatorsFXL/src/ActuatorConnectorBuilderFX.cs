/*
 * Assembles an ActuatorConnector through a fluent builder. Each transport method creates a
 * connection agent and registers it under a ConnectionType in one shared container. Each
 * device-family method registers that family with both the actuator factory builder and the info
 * service builder. Every method returns this same builder so calls can chain, and Build combines
 * the three collected parts into the connector.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.Common.Logic.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.ActuatorInfoService;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System;
using System.IO.Ports;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.FX.Logic
{
    public class ActuatorConnectorBuilderFX
    {
        /// <summary>
        /// This container instance is handed to the connector as it is, unlike the two builders
        /// below, whose Build results are passed instead.
        /// </summary>
        private readonly ConnectionAgentContainer _agentContainer = new();
        private readonly ActuatorFactoryBuilder _actuatorFactoryBuilder = new();
        private readonly ActuatorInfoServiceBuilder _infoServiceBuilder = new();

        /// <summary>
        /// Classic Bluetooth is registered under ConnectionType.Bluetooth, separate from the LE
        /// agent registered under BluetoothLE.
        /// </summary>
        public ActuatorConnectorBuilderFX AddBluetoothClassicSupport()
        {
            var connectionAgent = new ConnectionAgentBluetoothIth();
            _agentContainer.AddAgent(ConnectionType.Bluetooth, connectionAgent);
            return this;
        }

        public ActuatorConnectorBuilderFX AddBluetoothLowEnergySupport()
        {
            var connectionAgent = new ConnectionAgentBluetoothUwpLe();
            _agentContainer.AddAgent(ConnectionType.BluetoothLE, connectionAgent);
            return this;
        }

        public ActuatorConnectorBuilderFX AddSerialPortSupport(
            int baudrate = 9600,
            Handshake handshake = Handshake.None,
            Parity parity = Parity.None,
            int dataBits = 8,
            StopBits stopBits = StopBits.One,
            bool halfDulpex = false)
        {
            var agent = new ConnectionAgentSerialPort(
                baudrate,
                handshake,
                parity,
                dataBits,
                stopBits,
                halfDulpex);

            _agentContainer.AddAgent(ConnectionType.Serial, agent);

            return this;
        }

        /// <summary>
        /// Uses the same agent class as plain serial but registers it under
        /// ConnectionType.Infrared, with defaults of 57600 baud and half duplex on instead of 9600
        /// baud and half duplex off.
        /// </summary>
        public ActuatorConnectorBuilderFX AddInfraredSerialPortSupport(
            int baudrate = 57600,
            Handshake handshake = Handshake.None,
            Parity parity = Parity.None,
            int dataBits = 8,
            StopBits stopBits = StopBits.One,
            bool halfDulpex = true)
        {
            var agent = new ConnectionAgentSerialPort(
                baudrate,
                handshake,
                parity,
                dataBits,
                stopBits,
                halfDulpex);

            _agentContainer.AddAgent(ConnectionType.Infrared, agent);

            return this;
        }

        /// <summary>
        /// The parameters are split between the two builders: dataDefinitionPath goes only to the
        /// factory builder, while the pin callback and the two mode flags go only to the info
        /// service builder.
        /// </summary>
        public ActuatorConnectorBuilderFX AddImaticSupport(
            Func<Task<string>> pinCallback,
            bool forceLegacyMode = false,
            bool fullyInitializeActuator = true,
            string? dataDefinitionPath = null)
        {
            _actuatorFactoryBuilder.AddImatic(dataDefinitionPath);
            _infoServiceBuilder.AddImatic(pinCallback, forceLegacyMode, fullyInitializeActuator);

            return this;
        }

        public ActuatorConnectorBuilderFX AddRenlanixSupport()
        {
            _actuatorFactoryBuilder.AddRenlanix();
            _infoServiceBuilder.AddRenlanix();

            return this;
        }

        /// <summary>
        /// confirmPin is passed only to the info service builder; the factory registration takes no
        /// arguments.
        /// </summary>
        public ActuatorConnectorBuilderFX AddSevenSupport(Func<string, Task<bool?>> confirmPin)
        {
            _actuatorFactoryBuilder.AddSeven();
            _infoServiceBuilder.AddSeven(confirmPin);

            return this;
        }

        /// <summary>
        /// The factory and info service builders are built at the moment Build is called.
        /// </summary>
        public ActuatorConnector Build() =>
            new ActuatorConnector(
                _agentContainer,
                _actuatorFactoryBuilder.Build(),
                _infoServiceBuilder.Build());
    }
}
