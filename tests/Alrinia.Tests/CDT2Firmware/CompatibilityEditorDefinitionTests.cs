using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public class CompatibilityEditorDefinitionTests
    {
        /// <summary>
        /// The firmware compatibility editor offers 017's Renlanix variant list (compiled into the tests
        /// as it stands); for the chosen variant, ProductVariantRulesViewModel.InitAsync loads the data
        /// definition its rules are built on from the shipped archive at the variant's highest
        /// generation, as done here (without a window).
        /// </summary>
        [Fact]
        public async Task EachVariantOfTheEditor_LoadsItsDefinitionAtItsHighestGeneration()
        {
            foreach (var productVariant in ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion).Select(x => x.Value))
            {
                using var service = await DataDefinitionServiceRenlanix.CreateAndLoad(
                    productVariant.ProductType,
                    productVariant.Variant,
                    null,
                    null,
                    new UserInfoManager(UserLevels.Alrinia),
                    new ResourceStreamProviderDataDefinition(
                        productVariant.ProductType,
                        productVariant.Variant,
                        productVariant.GetHighestGeneration()),
                    throwParameterMissMatchAndXmlConverterException: false);
                service.SetDefaultValues();
                service.ActivateDeactivateValueListItemsRules(false);

                Assert.True(service.IsLoaded, productVariant.ToString());
            }
        }
    }
}
