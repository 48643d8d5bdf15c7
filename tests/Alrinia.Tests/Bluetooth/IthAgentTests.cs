using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery;
using Xunit;

namespace Alrinia.Tests.Bluetooth
{
    /// <summary>
    /// The Ith agents on a machine without a Bluetooth radio (no radio is opened).
    /// </summary>
    public class IthAgentTests
    {
        [Fact]
        public async Task Discovery_WithoutRadio_RunsAndEndsWithNoDevice()
        {
            using var agent = new DiscoveryAgentBluetoothIth();
            var states = new List<bool>();
            var found = new List<DeviceBluetooth>();
            using var s1 = agent.IsDiscoveringObs.Subscribe(states.Add);
            using var s2 = agent.ItemFoundObs.Subscribe(found.Add);

            await agent.StartDiscoveryAsync();

            Assert.Equal(new[] { false, true, false }, states);
            Assert.Empty(found);
        }

        [Fact]
        public async Task Discovery_AfterAStop_RunsAgainToItsEnd()
        {
            using var agent = new DiscoveryAgentBluetoothIth();
            await agent.StartDiscoveryAsync();
            await agent.StopDiscoveryAsync();

            await agent.StartDiscoveryAsync();

            // A search that ran to its end has released its component; one that gave up at its
            // start still holds it.
            var component = typeof(DiscoveryAgentBluetoothIth)
                .GetField("_bluetoothComponent", BindingFlags.NonPublic | BindingFlags.Instance)!
                .GetValue(agent);
            Assert.Null(component);
        }

        [Fact]
        public async Task Connect_WithoutRadio_GivesNull_AndNullAddressThrows()
        {
            var agent = new ConnectionAgentBluetoothIth();

            Assert.Null(await agent.ConnectAsync("00:11:22:33:44:55"));
            await Assert.ThrowsAsync<ArgumentNullException>(() => agent.ConnectAsync((string)null, CancellationToken.None));
        }

        [Fact]
        public void DeviceStore_FindsByAddressAndStatus()
        {
            var store = new BluetoothDevices();
            var a = new DeviceBluetooth("A", "00:11:22:33:44:55", EBluetoothType.ITH) { DiscoveringStatus = EDiscoveringStatus.NotVisible };
            store.Add(a);
            store.Add(new DeviceBluetooth("B", "00:11:22:33:44:66", EBluetoothType.ITH));

            Assert.Same(a, store.FindBtDevice("00:11:22:33:44:55"));
            Assert.Equal(new[] { a }, store.FindBtDevices(EDiscoveringStatus.NotVisible));
        }
    }
}
