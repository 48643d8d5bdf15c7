using System.Collections.Generic;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery;
using Xunit;

namespace Alrinia.Tests.Bluetooth
{
    public class DeviceInformationImplTests
    {
        [Fact]
        public void LeDeviceId_YieldsAdapterAndDeviceAddress()
        {
            var id = DeviceInformationImpl.CreateLeDeviceId("aa:bb:cc:dd:ee:ff", "11:22:33:44:55:66");

            Assert.True(DeviceInformationImpl.IsBleDevice(id));
            Assert.Equal("11:22:33:44:55:66", DeviceInformationImpl.GetAddress(id));
            Assert.Equal("aa:bb:cc:dd:ee:ff", DeviceInformationImpl.GetAdapterAddress(id));
            Assert.False(DeviceInformationImpl.IsBleDevice("Bluetooth#Bluetoothaa:bb:cc:dd:ee:ff-11:22:33:44:55:66"));
            Assert.Equal("", DeviceInformationImpl.GetAddress("no address"));
        }

        [Theory]
        [InlineData(null, null)]
        [InlineData("-61", (short)-61)]
        [InlineData("strong", (short)0)]
        public void Rssi_MissingIsNullUnparseableIsZero(string value, short? expected)
        {
            var properties = new Dictionary<string, object>();
            if (value != null)
                properties["System.Devices.Aep.SignalStrength"] = value;

            Assert.Equal(expected, DeviceInformationImpl.GetRssi(properties));
        }

        [Theory]
        [InlineData(null, null, false)]
        [InlineData("False", false, false)]
        [InlineData("True", true, true)]
        public void ConnectedMissingIsNull_PresentMissingIsFalse(string value, bool? connected, bool present)
        {
            var properties = new Dictionary<string, object>();
            if (value != null)
            {
                properties["System.Devices.Aep.IsConnected"] = value;
                properties["System.Devices.Aep.IsPresent"] = value;
            }

            Assert.Equal(connected, DeviceInformationImpl.IsConnected(properties));
            Assert.Equal(present, DeviceInformationImpl.IsPresent(properties));
        }
    }
}
