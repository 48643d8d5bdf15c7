using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.Common.Logic.Factory;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;

namespace Alrinia.Tests.ActuatorsFactory
{
    public class ActuatorConnectorTests
    {
        private static ActuatorConnector Connector(LineConnection device, IActuatorFactory factory, out Agent agent)
        {
            var container = new ConnectionAgentContainer();
            agent = new Agent("COM7", () => device);
            container.AddAgent(ConnectionType.Serial, agent);
            return new ActuatorConnector(container, factory, new IdentByteInfoService());
        }

        [Fact]
        public async Task ConnectAsync_IdentifiesTheDevice_AndHandsItsConnectionToTheFamily()
        {
            var device = new LineConnection(new DeviceLine((byte)DeviceIdentType.AC2_FQM));
            var family = new Ac2Family();
            var sink = new Sink();
            using var connector = Connector(device, family, out _);

            var actuator = (PlainActuator)await connector.ConnectAsync(new DeviceConnectionInfo(ConnectionType.Serial, "COM7"), CancellationToken.None, sink, sink);

            Assert.Equal(DeviceIdentType.AC2_FQM, actuator.ActuatorInfo.DeviceIdentType);
            Assert.Same(device, actuator.Connection);
            Assert.Same(sink, family.ConnectionEventSink);
            Assert.Same(sink, family.DownloadEventSink);
            Assert.Equal(new[] { (byte)'?' }, device.Line.Sent.ToArray());
            Assert.False(device.Line.Closed);
        }

        [Fact]
        public async Task ConnectAsync_SilentDevice_GivesNoActuator_AndClosesTheLine()
        {
            var device = new LineConnection(new DeviceLine());
            using var connector = Connector(device, new Ac2Family(), out _);

            Assert.Null(await connector.ConnectAsync(new DeviceConnectionInfo(ConnectionType.Serial, "COM7"), CancellationToken.None));
            Assert.True(device.Line.Closed);
        }

        [Fact]
        public async Task ConnectAsync_DeviceOfNoAddedFamily_IsRefused_AndTheLineClosed()
        {
            var device = new LineConnection(new DeviceLine((byte)DeviceIdentType.MEC3));
            var factory = new ActuatorFactoryBuilder().AddImatic().AddRenlanix().AddSeven().Build();
            using var connector = Connector(device, factory, out _);

            await Assert.ThrowsAsync<NotSupportedException>(() => connector.ConnectAsync(new DeviceConnectionInfo(ConnectionType.Serial, "COM7"), CancellationToken.None));
            Assert.True(device.Line.Closed);
        }

        [Fact]
        public async Task ConnectAsync_LinkWithoutAgent_IsRefused_AndDisposeEndsTheAgents()
        {
            var connector = Connector(new LineConnection(new DeviceLine()), new Ac2Family(), out var agent);

            Assert.Equal(new[] { ConnectionType.Serial }, connector.ConnectionTypes);
            await Assert.ThrowsAsync<ArgumentException>(() => connector.ConnectAsync(new DeviceConnectionInfo(ConnectionType.Bluetooth, "00:11"), CancellationToken.None));

            connector.Dispose();
            Assert.True(agent.Disposed);
        }

        [Fact]
        public async Task MonoConnector_RenlanixSupport_SilentLine_GivesNoActuator()
        {
            // The real Renlanix identification finds nothing on a silent line; the connector then
            // gives no actuator and closes the line it was handed.
            var device = new LineConnection(new DeviceLine());
            var connector = new MonoConnectorBuilder().AddRenlanixSupport().Build();

            Assert.Null(await connector.ConnectAsync(device));
            Assert.True(device.Line.Closed);
            Assert.NotEqual(0, device.Line.Sent.Length);
        }
    }
}
