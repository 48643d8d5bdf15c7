using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.FX.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;

namespace Alrinia.Tests.ActuatorsFactory
{
    public class ActuatorConnectorBuilderFXTests
    {
        [Fact]
        public async Task Build_OffersTheAddedLinksOnly()
        {
            // No port is opened: the agents connect only when asked to.
            using var connector = new ActuatorConnectorBuilderFX()
                .AddSerialPortSupport()
                .AddInfraredSerialPortSupport()
                .AddRenlanixSupport()
                .Build();

            Assert.Equal(new[] { ConnectionType.Serial, ConnectionType.SerialInfrared }, connector.ConnectionTypes);
            await Assert.ThrowsAsync<ArgumentException>(() =>
                connector.ConnectAsync(new DeviceConnectionInfo(ConnectionType.Bluetooth, "00:11:22:33:44:55"), CancellationToken.None));
        }
    }
}
