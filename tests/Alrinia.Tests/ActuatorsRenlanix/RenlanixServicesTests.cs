using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DateTimeService;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Test;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Tests.ActuatorBase;
using Xunit;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    /// <summary>The actuator services of 042 against the stand-in device, over a V2 manager.</summary>
    public class RenlanixServicesTests
    {
        private static (RenlanixStandInDevice, RenlanixCommunicationManagerV2) Connect()
        {
            var device = new RenlanixStandInDevice();
            device.Start();
            return (device, new RenlanixCommunicationManagerV2(device.ToHost, device.ToDevice));
        }

        [Fact]
        public void FeatureServiceMEC3_Firmware115_HasThePhysicalOperationModeSwitch()
        {
            var features = new ActuatorFeatureServiceMEC3(new EmbeddedVersion(null, new Version(1, 1, 5), null)).GetSupportedTypes();

            Assert.Contains(FeatureType.HasPhysicalOperationModeSwitch, features);
            Assert.DoesNotContain(FeatureType.HasVirtualOperationModeSwitch, features);
        }

        [Fact]
        public void FeatureServiceTigron_SafetyVariant_OffersSettingEndPositionsViaTool()
        {
            var features = new ActuatorFeatureServiceTigron(new EmbeddedVersion(2, new Version(1, 0, 0), null)).GetSupportedTypes();

            Assert.Contains(FeatureType.SetEndpositionsViaTool, features);
        }

        [Fact]
        public async Task DateTimeService_SetsAndReadsTheDeviceClock()
        {
            var (device, manager) = Connect();
            var service = new RenlanixDateTimeService(manager);
            var time = new DateTime(2024, 5, 17, 13, 45, 30);

            Assert.True(await service.SetDateTime(time));
            Assert.Equal(time, device.Clock);

            device.Clock = device.Clock.AddHours(1);
            Assert.Equal(time.AddHours(1), await service.ReadCurrentDateTime());
            Assert.Equal(time.AddHours(1), await service.CurrentDateTime.FirstAsync().ToTask());
        }

        [Fact]
        public async Task DateTimeService_SilentDevice_GivesNoTimeAndNoSuccess()
        {
            var (device, manager) = Connect();
            device.Mute = true;
            manager.ResponseTimeout = 1;
            var service = new RenlanixDateTimeService(manager);

            Assert.Null(await service.ReadCurrentDateTime());
            Assert.False(await service.SetDateTime(new DateTime(2024, 1, 1)));
        }

        [Fact]
        public async Task WriteDataObjects_WritesEach_AndKeepsTheRefusalOfOne()
        {
            var (device, manager) = Connect();
            device.ReadOnlyParameters.Add(7);
            var progress = new List<double>();

            var write = manager.WriteDataObjects(new List<RequestWriteDataObject>
            {
                new RequestWriteDataObject("PRM_5", new byte[] { 42 }),
                new RequestWriteDataObject("PRM_7", new byte[] { 1 })
            }, progress.Add);
            await write.Completed.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(new byte[] { 42 }, device.Parameters[5]);
            Assert.False(device.Parameters.ContainsKey(7));
            Assert.False(write.DataObjects.Single(x => x.Identifier == "PRM_5").HasError);
            Assert.Equal(CommunicationError.InvalidAccessRights, write.DataObjects.Single(x => x.Identifier == "PRM_7").ErrorId);
            Assert.Equal(new[] { 0.5, 1.0 }, progress);
        }

        [Fact]
        public async Task EventLogService_ReadsTheWholeFileInChunks()
        {
            var (device, manager) = Connect();
            var content = Encoding.ASCII.GetBytes("event log of the stand-in");
            device.Files["EventLog/EventLog.bin"] = content;

            var contexts = await new EventLogService(new FileManager(manager)).ObservableObject.ToList().ToTask()
                .WaitAsync(TimeSpan.FromSeconds(10));

            var last = contexts.Last();
            Assert.Equal(content, last.EventLogFile.Data.ToArray());
            Assert.False(last.EventLogFile.IsFileIncomplete);
            Assert.Equal(1.0, last.Progress);
            Assert.True(contexts.Count > 2);
        }

        [Fact]
        public async Task EventLogService_MissingFile_EndsIncomplete()
        {
            var (device, manager) = Connect();

            var contexts = await new EventLogService(new FileManager(manager)).ObservableObject.ToList().ToTask()
                .WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(contexts.Last().EventLogFile.IsFileIncomplete);
            Assert.Empty(contexts.Last().EventLogFile.Data);
        }

        [Fact]
        public async Task DataDefinitionCache_DownloadsOnce_AndAgainWhenTheDeviceFileChanges()
        {
            var (device, manager) = Connect();
            device.Files["settings/DATADEF.PRZ"] = new byte[] { 1, 2, 3, 4, 5, 6 };
            var folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                var cache = new DataDefinitionCacheManager(manager, folder);
                var downloading = new List<bool>();
                cache.IsFileDownloadInProgress.Subscribe(downloading.Add);

                var first = await cache.GetCachedDataDefinitionFilePathAsync().WaitAsync(TimeSpan.FromSeconds(10));
                var again = await cache.GetCachedDataDefinitionFilePathAsync().WaitAsync(TimeSpan.FromSeconds(10));

                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, File.ReadAllBytes(first));
                Assert.Equal(first, again);
                Assert.Equal(1, device.FileReads);
                Assert.Equal(new[] { false, true, false }, downloading);

                device.Files["settings/DATADEF.PRZ"] = new byte[] { 9, 9 };
                var changed = await cache.GetCachedDataDefinitionFilePathAsync().WaitAsync(TimeSpan.FromSeconds(10));
                Assert.NotEqual(first, changed);
                Assert.Equal(new byte[] { 9, 9 }, File.ReadAllBytes(changed));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task ServiceReportingOnlyItsLastValue_SendsThatValueAtTheEnd()
        {
            var service = new TestObservableService(100, 50, false, System.Threading.CancellationToken.None)
            {
                EnableOnlyLastOnNext = true,
                EnableOnNextIfCompleted = false,
                EnableInSuccession = false
            };

            var values = await service.Observable.ToList().ToTask().WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Single(values);
        }

        /// <summary>A status interface side of a device without any digital or analog port.</summary>
        private sealed class NoPorts : RenlanixStatusInterfaceBase
        {
            public NoPorts() : base(null, new Session(0))
            {
                BuildDigitalPorts();
                BuildAnalogPorts();
            }
        }

        [Fact]
        public async Task StatusInterfaceWithoutPorts_ReportsItselfInitialized()
        {
            Assert.True(await new NoPorts().InitializedChanged.FirstAsync().ToTask().WaitAsync(TimeSpan.FromSeconds(5)));
        }
    }
}
