using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.DataFiles
{
    /// <summary>
    /// The data definition archives 040 ships: each product type's default definition (the one the
    /// KPI analysis, the snapshot analyzer and the torque pivot points window load) is found and loads.
    /// The archive is named after the product type's name as the provider writes it, so AC2's and
    /// PROFOX's carry their older names (Renlanix, MULTIGO), which their aliases give.
    /// </summary>
    public class RenlanixDataDefinitionFileTests
    {
        [Fact]
        public async Task EachProductTypesArchive_DeliversADefaultDefinitionThatLoads()
        {
            foreach (var productType in new[] { ProductType.AC2, ProductType.SGx, ProductType.TIGRON, ProductType.PROFOX, ProductType.MEC3, ProductType.RSTX100, ProductType.Unknown })
            {
                using var service = new DataDefinitionServiceRenlanix(productType, null, new UserInfoManager());
                Assert.True(await service.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(productType)), productType.ToString());
            }
        }
    }
}
