using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Xunit;
using FieldbusFactory = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus;

namespace Alrinia.Tests.Fieldbus
{
    [Collection("Fieldbus")]
    public class EthernetIpTests
    {
        /// <summary>Plain CIP device of the test: records each attribute service it gets.</summary>
        private sealed class StandInDevice : IDeviceApi
        {
            public readonly List<string> Calls = new List<string>();
            public IAdapterApi NetworkAdapter { get; set; }
            public int OutputLengthMax => 8;
            public int InputLengthMax => 8;
            public int OutputRate => 100;
            public int InputRate => 100;
            public string IpAddress => "127.0.0.1";
            public ushort Port => 44818;
            public ushort TypeCode => 0;
            public ushort DeviceType => 0;
            public ushort Status { get; set; }
            public uint SerialNumber => 4711;
            public string ProductName => "Stand-in";
            public byte State => 0;
            public object DeviceObject { get; set; }
            public bool HasInternalGateway => false;
            public bool IsDiscovered => true;
            public bool IsAcyclicOpen { get; private set; }
            public bool IsCyclicOpen => false;
            public bool HasError => Error != null;
            public string ErrorMessage => Error?.Message;
            public Error Error { get; set; }
            public bool FailNext { get; set; }

            public void ClearError() => Error = null;
            public bool AcyclicOpen() => IsAcyclicOpen = true;
            public bool AcyclicClose() { IsAcyclicOpen = false; return true; }

            private byte[] Answer(string call)
            {
                Calls.Add(call);
                if (FailNext)
                {
                    FailNext = false;
                    Error = new Error(ErrorId.CipStatusError, "General status 0x14 (attribute not supported)");
                    return null;
                }
                return new byte[] { 0x01, 0x02 };
            }

            public byte[] GetAttributeAll(int classId, int instanceId) => Answer($"all {classId:X}/{instanceId}");
            public byte[] GetAttributeSingle(int classId, int instanceId, int attributeId) => Answer($"get {classId:X}/{instanceId}/{attributeId:X}");
            public byte[] SetAttributeSingle(int classId, int instanceId, int attributeId, byte[] value) => Answer($"set {classId:X}/{instanceId}/{attributeId:X}={BitConverter.ToString(value)}");
            public Task<bool> CyclicOpenAsync() => Task.FromResult(false);
            public Task<bool> CyclicCloseAsync() => Task.FromResult(true);
            public byte[] GetCyclicInputData(out int inputCounter) { inputCounter = 0; return new byte[0]; }
            public void SetCyclicOutputData(byte[] data, out int outputCounter) { outputCounter = 0; }
        }

        private sealed class StandInAdapter : IAdapterApi
        {
            public StandInDevice Device = new StandInDevice();
            public string Name => "lo";
            public string Description => "Loopback";
            public IPAddress IpAddress => IPAddress.Loopback;
            public IPAddress SubnetMask => IPAddress.Parse("255.0.0.0");
            public bool IsDhcpActive => false;
            public List<IDeviceApi> NetworkDevices { get; } = new List<IDeviceApi>();
            public bool HasError => false;
            public Error Error { get; set; }
            public void ClearError() { }
            public void ClearDevices() => NetworkDevices.Clear();
            public Task DiscoverNetworkDevicesAsync(int timeout = 3000)
            {
                NetworkDevices.Clear();
                Device.NetworkAdapter = this;
                NetworkDevices.Add(Device);
                return Task.CompletedTask;
            }
        }

        private sealed class StandInApi : IEthernetIpApi
        {
            public StandInAdapter Adapter = new StandInAdapter();
            public List<IAdapterApi> NetworkAdapters => new List<IAdapterApi> { Adapter };
            public bool HasError => false;
            public string ErrorMessage => null;
            public event EventHandler ErrorEvent { add { } remove { } }
            public event EventHandler DeviceStateChanged { add { } remove { } }
            public void ClearError() { }
            public void Dispose() { }
            public List<IAdapterApi> DiscoverNetworkAdapters() => NetworkAdapters;
            public Task DiscoverNetworkDevicesAsync(int timeoutPerInterface = 1000) => Adapter.DiscoverNetworkDevicesAsync();
            public IDeviceApi GetDevice(string ipAddress) => Adapter.NetworkDevices.FirstOrDefault(d => d.IpAddress == ipAddress);
            public void ClearAllErrors() { }
            public int CountAllErrors() => 0;
            public string GetAllErrors() => string.Empty;
        }

        // The factory keeps one fieldbus object per bus type (only the first one is initialised), so
        // all tests share one EthernetIp over one stand-in driver api.
        private static readonly Lazy<(EthernetIp fb, StandInApi api)> Shared = new Lazy<(EthernetIp, StandInApi)>(() =>
        {
            var api = new StandInApi();
            var fb = new EthernetIp();
            Assert.True(FieldbusFactory.InitByCreate(FieldbusType.EthernetIp, fb, api, out _));
            fb.EnableExceptions = false;
            fb.UpdateAdapters();
            return (fb, api);
        });

        private static async Task<(EthernetIpDevice dev, StandInDevice api)> OpenDevice()
        {
            var (fb, api) = Shared.Value;
            IAdapter adapter = fb.Adapters.Single();
            Assert.Equal("lo", adapter.Name);
            adapter.ClearDevices();
            Assert.False((await adapter.DiscoverDevicesAsync()).HasError);

            var dev = (EthernetIpDevice)adapter.GetDevice("127.0.0.1");
            Assert.Equal(4711, dev.DeviceValues.SerialNumber.Number);
            Assert.Same(dev, api.Adapter.Device.DeviceObject);

            Result state = await dev.ChangeCyclicStateAsync(CyclicState.AcyclicOnly);
            Assert.False(state.HasError);
            Assert.True(api.Adapter.Device.IsAcyclicOpen);
            api.Adapter.Device.Calls.Clear();
            return (dev, api.Adapter.Device);
        }

        [Theory]
        [InlineData("1,2,3", "get 1/2/3")]   // class, instance, attribute
        [InlineData("245,1", "all F5/1")]    // without attribute the whole instance is read
        public async Task Acyclic_read_maps_header_to_cip_service(string header, string expectedCall)
        {
            var (dev, api) = await OpenDevice();
            Result res = await dev.ReadAcyclicDataAsync(header, "");
            Assert.False(res.HasError);
            Assert.Equal(new byte[] { 1, 2 }, res.ResponseData);
            Assert.Equal(expectedCall, api.Calls.Single());
        }

        [Fact]
        public async Task Acyclic_errors_header_too_short_and_device_status_reach_result()
        {
            var (dev, api) = await OpenDevice();

            Result shortHeader = await dev.WriteAcyclicDataAsync("1,2", "1,2");
            Assert.Equal(ErrorId.WrongAcyclicDataSpecification, shortHeader.ErrorLogs[0].ErrorIdentifier);
            Assert.Empty(api.Calls);

            api.FailNext = true;
            Result failed = await dev.ReadAcyclicDataAsync("1,1,1", "");
            Assert.True(failed.HasError);
            Assert.Equal(ErrorId.CipStatusError, failed.ErrorLogs[0].ErrorIdentifier);
        }

        [Fact]
        public async Task Acyclic_write_sends_decimal_data_bytes()
        {
            var (dev, api) = await OpenDevice();
            Result res = await dev.WriteAcyclicDataAsync("100,1,5", "10,255");
            Assert.False(res.HasError);
            Assert.Equal("set 64/1/5=0A-FF", api.Calls.Single());
        }

        [Theory]
        [InlineData("PRM_1029", "get 68/1/905")]  // parameters from class 0x67, 0x400 numbers per class
        [InlineData("SIG_5", "get 97/1/905")]     // other sections from class 0x97
        public async Task Data_object_identifier_maps_to_class_and_attribute(string identifier, string expectedCall)
        {
            var (dev, api) = await OpenDevice();
            ValueHelper.SplitIdentifier(identifier, out _, out short number);
            var target = identifier.StartsWith("PRM") ? dev.DataDefinition.Parameters : dev.DataDefinition.Processdatas;
            target[(uint)number] = new DataObject((uint)number, identifier.StartsWith("PRM"), identifier, "", 0, 2, 0);

            Result res = await dev.ReadDataObjectAsync(identifier);
            Assert.False(res.HasError);
            Assert.Equal(expectedCall, api.Calls.Single());
        }
    }
}
