using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Xunit;
using FieldbusFactory = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus;

namespace Alrinia.Tests.Fieldbus
{
    [Collection("Fieldbus")]
    public class AdapterRequestTests
    {
        /// <summary>Device whose acyclic read fails with an exception.</summary>
        private sealed class ThrowingDevice : DeviceBase
        {
            public ThrowingDevice(IAdapter parent) : base(parent, "Throwing", "77") { }
            protected override Result InternGetDeviceDescription() => new Result(this);
            protected override void InternGetDeviceDescriptionInfo(Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription.DevDescParams devDescParams) { }
            protected override Task InternChangeCyclicStateAsync(ResultCyclicState result) => Task.CompletedTask;
            public override Task InternFlashLeds(Result result) => Task.CompletedTask;
            protected override Task InternReadAcyclicDataAsync(ResultAcyclicData result) =>
                throw new InvalidOperationException("device answer broken");
        }

        [Fact]
        public async Task Throwing_request_finishes_with_error_and_next_request_runs()
        {
            IFieldbus fb = FieldbusFactory.Create(FieldbusType.Testbus);
            fb.EnableExceptions = false;
            fb.UpdateAdapters();
            var adapter = (AdapterBase)fb.Adapters.First();
            adapter.ClearDevices();
            var dev = new ThrowingDevice(adapter) { CyclicState = CyclicState.AcyclicOnly };
            adapter.Devices.Add(dev);
            try
            {
                var first = dev.ReadAcyclicDataAsync("01", "02");
                Assert.Same(first, await Task.WhenAny(first, Task.Delay(5000)));
                Assert.True(first.Result.HasError);

                var second = dev.ReadAcyclicDataAsync("01", "02");
                Assert.Same(second, await Task.WhenAny(second, Task.Delay(5000)));
            }
            finally
            {
                dev.CyclicState = CyclicState.Off;
                adapter.ClearDevices();
            }
        }
    }
}
