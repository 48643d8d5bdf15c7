using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public class FirmwareVersionArchiveTests
    {
        /// <summary>
        /// The device type window lists the firmware versions 042 reads from the archive 040 ships
        /// (each version's VERSINFO.TXT), and OK loads the data definition the chosen version names.
        /// </summary>
        [Fact]
        public async Task ShippedFirmwareVersion_IsListed_AndLoadsItsDataDefinition()
        {
            var versions = FirmwareVersionsResourceService.LoadVersions(ProductType.AC2);

            Assert.NotEmpty(versions);
            var version = versions[0];
            using var service = await DataDefinitionServiceRenlanix.CreateAndLoad(ProductType.AC2, version.EmbeddedVersion, new UserInfoManager(),
                new ResourceStreamProviderDataDefinition(ProductType.AC2, version.EmbeddedVersion.VariantNumber, version.Generation));

            Assert.True(service.IsLoaded);
        }
    }
}
