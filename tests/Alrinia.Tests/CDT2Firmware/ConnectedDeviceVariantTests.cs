using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public class ConnectedDeviceVariantTests
    {
        /// <summary>
        /// The firmware manager looks the connected device's product variant up in the Renlanix
        /// variant list (017's ProductVariantsFactory, compiled into the tests as it stands). The
        /// device's data definition service is made as 011's ConnectService makes it: the product of
        /// the device's ident and, for an AC2, the variant of its product model (0, as it is not read).
        /// </summary>
        [Fact]
        public void ConnectedDeviceOfAListedProduct_FindsItsEntry()
        {
            var variants = ProductVariantsFactory.CreateRenlanixVariants(isOfficialVersion: true);
            var connected = new DataDefinitionServiceRenlanix(variants.First().Value.ProductType, "1.0.0", new UserInfoManager(1),
                DeviceIdentType.AC2, 0.MapToProductVariantAC2()).ProductVariant;

            var entry = variants.GetProductVariant(connected.ProductType, connected.Variant);

            Assert.NotNull(entry);
            Assert.Equal(connected.ProductType, entry.ProductType);
        }
    }
}
