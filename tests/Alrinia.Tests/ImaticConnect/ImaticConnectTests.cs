using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Tests.Imatic;
using Xunit;

namespace Alrinia.Tests.ImaticConnect
{
    public class ImaticConnectTests
    {
        [Fact]
        public async Task InfoFromImaticInitializer_IsAcceptedByImaticFactory()
        {
            var device = new LegacyStandInDevice { OperatorMode = 1 };   // operator mode

            var info = await ImaticActuatorInitializer.InitializeAsync(device.HostIn, device.HostOut, false, false);

            Assert.NotNull(info);
            Assert.True(new ImaticActuatorsFactory(null).IsSupported(info));
        }
    }
}
