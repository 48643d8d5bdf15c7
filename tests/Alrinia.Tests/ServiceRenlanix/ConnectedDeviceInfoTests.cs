using System;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Tigron;
using Alrinia.Tests.ActuatorsRenlanix;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    /// <summary>
    /// A device connects as CDT2 connects it (011's ConnectService reads its values and makes its data
    /// definition service, 017's PhysicalDeviceViewModel loads the shipped definition of the version it
    /// reports and makes its device info with RenlanixDeviceInfoService.Create, compiled into the tests).
    /// </summary>
    public sealed class ConnectedDeviceInfoTests : IDisposable
    {
        private readonly RenlanixStandInDevice _device = new RenlanixStandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            _device.ToHost.Close2();
            _device.ToDevice.Close2();
        }

        private async Task<RenlanixDeviceInfoService> ConnectAsync(DeviceIdentType identType, string firmwareVersion, string dataDefinitionVersion)
        {
            _device.Parameters[3633] = new[] { (byte)identType };
            _device.Parameters[2761] = Encoding.ASCII.GetBytes(dataDefinitionVersion);
            _device.Parameters[1759] = Encoding.ASCII.GetBytes(firmwareVersion);
            _device.Parameters[1762] = Encoding.ASCII.GetBytes("4711");
            _device.Parameters[1760] = Encoding.ASCII.GetBytes("0815");
            _device.Parameters[1165] = Encoding.ASCII.GetBytes("TAG");
            // As CDT2 sets it (PhysicalDeviceViewModel.ConnectAndBusy.cs): the device values are read, the
            // definition is loaded by the device panel.
            _service = new RenlanixService(StandInDeviceLink.Start(_device))
            {
                EnableAutoReadProtocolVersion = false,
                EnableAutoLoadDataDefinition = false,
                EnableCheckDeviceFileSystem = false,
                ProtocolVersionNumber = 200,
            };
            var connected = await _service.ConnectDeviceAsync();
            Assert.False(connected.Error, connected.ErrorMessage);

            // PhysicalDeviceViewModel.DataDefinitionAndDeviceQueries.cs LoadDataDefinition, from the resources.
            var definition = _service.DataDefinitionServiceRenlanix;
            Assert.True(await definition.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(definition.ProductType,
                definition.ProductVariant.Variant, _service.DeviceIdentType.GetGeneration()), _service.CurrentDeviceValues.DataDefinitionVersion, false));

            // PhysicalDeviceViewModel.Initialization.cs InitAfterConnection.
            return RenlanixDeviceInfoService.Create(definition, null);
        }

        [Fact]
        public async Task ConnectedDevice_ItsFirmwareAndIdentReachTheDefinition_ItsDeviceInfoOffersTheFeaturesOfThatVersion()
        {
            var deviceInfo = await ConnectAsync(DeviceIdentType.AC2_FQM, "4.6.0", "01.00");

            var definition = _service.DataDefinitionServiceRenlanix;
            Assert.Equal("4.6.0", definition.FirmwareVersion);
            Assert.Equal(DeviceIdentType.AC2_FQM, definition.DeviceIdentType);
            Assert.IsType<DeviceInfoServiceAC2_FQM>(deviceInfo);
            Assert.Equal(new Version(4, 6, 0), deviceInfo.EmbeddedVersion.FirmwareVersionWithoutRevision);
            // 042 ActuatorFeatureServiceAC2: the configuration download and event log file of any
            // version, the simulation from 3.4.1 and the parameter subscription from 4.0.1 on; the
            // connection monitoring switch only from 6.0.0 on.
            Assert.True(deviceInfo.IsConfigurationFunctionSupported);
            Assert.True(deviceInfo.IsEventLogFileSupported);
            Assert.True(deviceInfo.IsSimulationSupported);
            Assert.True(deviceInfo.IsParameterSubscriptionSupported);
            Assert.False(deviceInfo.IsDisablingConnectionMonitoringSupported);
        }

        [Fact]
        public async Task ConnectedTigron_GetsTheDefaultTigronDeviceInfo()
        {
            // The placeholder TIGRON definition is the default one, loaded for a device that
            // reports no data definition version.
            var deviceInfo = await ConnectAsync(DeviceIdentType.TIGRON, "1.0.0", "");

            Assert.IsType<DeviceInfoServiceTigron_Default>(deviceInfo);
            Assert.Null(_service.DataDefinitionServiceRenlanix.ProductVariant.Variant);
        }
    }
}
