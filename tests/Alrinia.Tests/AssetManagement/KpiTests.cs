using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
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
    }
}
