using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.General.Actuator;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class ActuatorAndTextTests
    {
        [Theory]
        [InlineData(DeviceIdentType.TIGRON, "DoorsExportfileP173.xml")]
        [InlineData(DeviceIdentType.TIGRON_Safety, "DoorsExportfileP173_02.xml")]
        [InlineData(DeviceIdentType.AC2_Facelift, "DoorsExportfileP264.xml")]
        public void DataDefinitionFileNameCarriesVariantAboveOne(DeviceIdentType ident, string expected)
        {
            Assert.Equal(expected, ident.GetDataDefFileName());
        }

        [Fact]
        public void IdentsWithoutVariantMappingThrow()
        {
            Assert.Equal(ProductType.Rotork, DeviceIdentType.Rotork.MapToProductType());
            Assert.Throws<ArgumentOutOfRangeException>(() => DeviceIdentType.Rotork.GetDataDefFileName());
            Assert.Equal(new ProductVariant(ProductType.TIGRON, 2), DeviceIdentType.TIGRON_Safety_AI.MapToProductVariant());
            Assert.NotEqual(new ProductVariant(ProductType.TIGRON, null), DeviceIdentType.TIGRON.MapToProductVariant());
        }

        [Fact]
        public void ResourceKeyRoundTrips()
        {
            var key = TextType.Help.GetResourceKey("App_Title", AlternativeTextType.RSTX100);
            Assert.Equal("App_Title_2_RS", key);
            Assert.Equal(("App_Title", TextType.Help, AlternativeTextType.RSTX100), TextTypeExtensions.GetTextTypesFromResourceKey(key));
            // Unknown product segment falls back to Base.
            Assert.Equal(("App_Title", TextType.Software, AlternativeTextType.Base), TextTypeExtensions.GetTextTypesFromResourceKey("App_Title_1_XY"));
        }

        [Fact]
        public void ResourceKeyWithUnknownTypeSegmentThrows()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => TextTypeExtensions.GetTextTypesFromResourceKey("App_Title_9"));
            Assert.Throws<ArgumentOutOfRangeException>(() => ((TextType)42).GetResxPostfix(AlternativeTextType.Base));
        }
    }
}
