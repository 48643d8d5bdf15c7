using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Factory;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;

namespace Alrinia.Tests.ActuatorsFactory
{
    public class ActuatorFactoryTests
    {
        private static ActuatorInfo Info(DeviceIdentType ident, ProtocolVersion protocol = ProtocolVersion.None) =>
            new ActuatorInfo("1.0.0", "1", protocol, 205, ident);

        private static IActuatorFactory Build(string families)
        {
            var builder = new ActuatorFactoryBuilder();
            if (families.Contains('I')) builder.AddImatic();
            if (families.Contains('R')) builder.AddRenlanix();
            if (families.Contains('S')) builder.AddSeven();
            return builder.Build();
        }

        [Theory]
        [InlineData("R", DeviceIdentType.AC2_Facelift, true)]
        [InlineData("R", DeviceIdentType.PROFOX, true)]
        [InlineData("R", DeviceIdentType.TIGRON_Safety, true)]
        [InlineData("R", DeviceIdentType.iMatic_V005, false)]
        [InlineData("I", DeviceIdentType.iMatic_V003, true)]
        [InlineData("I", DeviceIdentType.AC2, false)]
        [InlineData("S", DeviceIdentType.Actuator, true)]
        [InlineData("S", DeviceIdentType.TIGRON, false)]
        [InlineData("IRS", DeviceIdentType.MEC3, false)]
        public void Builder_SupportsTheProductsOfTheAddedFamiliesOnly(string families, DeviceIdentType ident, bool supported)
        {
            Assert.Equal(supported, Build(families).IsSupported(Info(ident)));
        }

        [Fact]
        public async Task Builder_HandsARenlanixDeviceToTheRenlanixFactory()
        {
            // Added after Imatic, the Renlanix family still gets the AC2 device: its communication
            // factory refuses a device that reported no protocol, before the connection is used.
            var factory = new ActuatorFactoryBuilder().AddImatic().AddRenlanix().AddSeven().Build();

            var ex = await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => factory.CreateAsync(Info(DeviceIdentType.AC2), null));

            Assert.Contains("RenlanixCommunicationFactory.Create", ex.StackTrace);
        }

        [Theory]
        [InlineData(DeviceIdentType.TIGRON_Safety_AI, true)]
        [InlineData(DeviceIdentType.Actuator, false)]
        [InlineData(DeviceIdentType.MEC3, false)]
        public async Task StaticFactory_BuildsRenlanixBoards_AndRefusesProductsWithoutFamily(DeviceIdentType ident, bool renlanix)
        {
            var ex = await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => ActuatorFactory.CreateAsync(Info(ident), null));

            Assert.Equal(renlanix, ex.StackTrace.Contains("RenlanixCommunicationFactory.Create"));
        }
    }
}
