using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Xunit;

namespace Alrinia.Tests.AssetManagement
{
    public class KpiTests
    {
        [Theory]
        [InlineData(60, OperatingMode.OpenCloseDuty)]
        [InlineData(61, OperatingMode.ModulatingDuty)]
        public void MaxDetectedOperatingMode_FollowsStartsPerHourThreshold(int startsPerHour, OperatingMode expected)
        {
            var data = new DeviceOperationalData(false);
            data.MaxMotorStartsPerHour.Value = startsPerHour;

            Assert.True(data.MaxDetectedOperatingMode.IsValid);
            Assert.Equal(expected, data.MaxDetectedOperatingMode.Value);
            Assert.Equal(KPIOrigin.ParameterFile, data.MaxDetectedOperatingMode.Origin);
        }

        [Fact]
        public void MaxDetectedOperatingMode_WithoutStartsPerHour_IsNotValid()
        {
            Assert.False(new DeviceOperationalData(false).MaxDetectedOperatingMode.IsValid);
        }

        [Fact]
        public async Task CalculateKPIs_ReportsProgressToTheHandlerAndListsAnUnreadableSnapshot()
        {
            var reported = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
            var snapshots = new Dictionary<string, UnzipSnapshotData> { ["a.zip"] = new UnzipSnapshotData(false, null, "not unzipped") };

            var bundle = await new DeviceDataAnalysisManager().CalculateKPIsAsync(snapshots, (_, i) => reported.TrySetResult(i));

            Assert.Equal(0, await reported.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal("not unzipped", Assert.Single(bundle.IncorrectKPIDataSetFiles).InfoText);
            Assert.Empty(bundle.KPIDataSets);
        }
    }
}
