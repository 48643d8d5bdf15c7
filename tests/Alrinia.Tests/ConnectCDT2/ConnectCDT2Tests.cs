using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Xunit;

namespace Alrinia.Tests.ConnectCDT2
{
    public class ConnectCDT2Tests
    {
        /// <summary>
        /// ServiceFactory (049, a WPF part the tests cannot load) builds its service only for
        /// ServiceType.Renlanix and throws for any other value; the device panel connects with Physical
        /// and the snapshot collector with Bluetooth.
        /// </summary>
        [Fact]
        public void ServiceTypesOfTheScreensAreTheOneTheFactoryBuilds()
        {
            Assert.All(new[] { ServiceType.Physical, ServiceType.Bluetooth }, type => Assert.Equal(ServiceType.Renlanix, type));
        }

        /// <summary>
        /// The Renlanix variant list of the firmware, snapshot, device type and unlock-code windows
        /// (017's ProductVariantsFactory, compiled into the tests as it stands).
        /// </summary>
        [Fact]
        public void RenlanixVariantListBuilds()
        {
            var variants = ProductVariantsFactory.CreateRenlanixVariants(isOfficialVersion: true);

            Assert.Equal(7, variants.Count);
            Assert.All(variants, item => Assert.Equal(ProductType.AC2, item.Value.ProductType));
        }
    }
}
