using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Xunit;
using FieldbusFactory = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus;

namespace Alrinia.Tests.Fieldbus
{
    // The factory and the Testbus share static state (one instance per bus type): run in one collection.
    [Collection("Fieldbus")]
    public class TestbusTests
    {
        private static async Task<DeviceBase> DiscoverModbusDemoDevice(string address)
        {
            IFieldbus fb = FieldbusFactory.Create(FieldbusType.Testbus);
            fb.EnableExceptions = false;
            fb.EnableAutoReadDeviceValues = false;
            fb.EnableAutoGetDeviceDescription = false;
            fb.DemoFieldbusType = FieldbusType.ModbusRtu;
            fb.UpdateAdapters();
            IAdapter adapter = fb.Adapters.First();
            adapter.ClearDevices();
            Result res = await adapter.DiscoverDevicesAsync();
            Assert.False(res.HasError);
            return (DeviceBase)adapter.GetDevice(address);
        }

        [Fact]
        public void Factory_loads_testbus_library_and_refuses_unknown_type()
        {
            Assert.True(FieldbusFactory.Create(FieldbusType.Testbus, out IFieldbus fb, out _));
            Assert.Equal(FieldbusType.Testbus, fb.FieldbusType);
            Assert.Equal("Testbus Driver Version 1.2", fb.DriverInfo);
            Assert.Same(fb, FieldbusFactory.Create(FieldbusType.Testbus));

            Assert.False(FieldbusFactory.Create(FieldbusType.Hart, out IFieldbus none, out FieldbusException ex));
            Assert.Null(none);
            Assert.Equal(ErrorId.Unsupported, ex.Error);
        }

        [Fact]
        public async Task Discovery_lists_demo_devices_of_selected_bus_type()
        {
            var dev = await DiscoverModbusDemoDevice("02");
            var addresses = dev.Adapter.GetDevices().Select(d => d.Address).ToList();
            // Modbus demo set (address 30 is Modbus only), not the Profibus one (address 91).
            Assert.Equal(new[] { "01", "02", "03", "04", "23" }, addresses.Take(5));
            Assert.Contains("30", addresses);
            Assert.DoesNotContain("91", addresses);
            Assert.Equal(2, dev.DeviceValues.IdentCode.Number);
        }

        [Fact]
        public void Settings_save_after_a_load_without_file_succeeds()
        {
            var dir = Path.Combine(Path.GetTempPath(), "fbsettings_" + Guid.NewGuid().ToString("N"));
            try
            {
                var saved = new SavedSettings("Testbus", new FieldbusSettings("T_Test_"), dir);

                Assert.False(saved.Load()); // no file yet
                Assert.True(saved.Save());
                Assert.True(File.Exists(saved.FilePath));
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Initialised_setting_value_is_kept_when_the_settings_are_applied()
        {
            var settings = new FieldbusSettings("T_Test_");
            settings.ResponseTimeout.Init(1500); // as a bus driver sets its own default
            var saved = new SavedSettings("Testbus", settings, Path.GetTempPath());

            saved.Update();

            Assert.Equal(1500, settings.ResponseTimeout.Value);
        }

        [Fact]
        public async Task Data_object_read_needs_connection_definition_and_known_parameter()
        {
            var dev = await DiscoverModbusDemoDevice("01");
            dev.DataDefinition.Parameters[1759] = new DataObject(1759, true, "Ident", "", 0, 20, 0);
            dev.DataDefinition.Parameters[4711] = new DataObject(4711, true, "Unknown", "", 0, 2, 0);

            // Off: nothing is transmitted.
            Result off = await dev.ReadDataObjectAsync("PRM_1759");
            Assert.Equal(ErrorId.FIELDBUS_NO_CONNECTION, off.ErrorLogs[0].ErrorIdentifier);

            Result state = await dev.ChangeCyclicStateAsync(CyclicState.AcyclicOnly);
            Assert.False(state.HasError);
            Assert.Equal(CyclicState.AcyclicOnly, dev.CyclicState);

            Result ok = await dev.ReadDataObjectAsync("PRM_1759");
            Assert.False(ok.HasError);
            Assert.Equal("06.05.05-82176".PadRight(20), Encoding.ASCII.GetString(ok.ResponseData));

            Result unknown = await dev.ReadDataObjectAsync("PRM_4711");
            Assert.Equal(ErrorId.NoMemory, unknown.ErrorLogs[0].ErrorIdentifier);

            Result undefined = await dev.ReadDataObjectAsync("PRM_1234");
            Assert.Equal(ErrorId.InvalidParameter, undefined.ErrorLogs[0].ErrorIdentifier);

            await dev.ChangeCyclicStateAsync(CyclicState.Off);
            Assert.Equal(CyclicState.Off, dev.CyclicState);
        }
    }
}
