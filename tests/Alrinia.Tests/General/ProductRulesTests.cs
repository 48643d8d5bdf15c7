using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.General.ReleaseInfo;
using Xunit;

namespace Alrinia.Tests.General
{
    public class ProductRulesTests
    {
        [Theory]
        [InlineData("C:\\fw\\AC2_PF\\x", ProductType.AC2)]
        [InlineData("firmware/pf/2.1", ProductType.PROFOX)]
        [InlineData("Rstx/1.0", ProductType.RSTX100)]
        [InlineData("nothing here", ProductType.Unknown)]
        public void ProductTypeFromFolderNameTakesFirstTagInOrder(string path, ProductType expected)
        {
            Assert.Equal(expected, path.GetProductTypeFromFolderName());
        }

        [Theory]
        [InlineData("DoorsExportfileP264_02.xml", ProductType.AC2)]
        [InlineData("p178", ProductType.PROFOX)]
        [InlineData("P999", ProductType.Unknown)]
        public void ProductTypeFromProjectNumber(string text, ProductType expected)
        {
            Assert.Equal(expected, text.GetProductTypeFromProjectNumber());
        }

        [Fact]
        public void UnlistedProductsThrowOrGiveNull()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => ProductType.AC1.GetFolderName());
            Assert.Throws<ArgumentOutOfRangeException>(() => ProductType.SevenPro.HasSeparateDataDefsPerVariant());
            Assert.Throws<ArgumentOutOfRangeException>(() => ProductType.Rotork.MapToAlternativeTextType());
            Assert.Null(ProductType.AM.GetDeviceIdentTypes());
            Assert.Null(ProductType.Unknown.GetProjectNumbers());
        }

        [Fact]
        public void ProductsMapToTheirTextSet()
        {
            Assert.Equal(AlternativeTextType.Tigron, ProductType.TIGRON.MapToAlternativeTextType());
            Assert.Equal(AlternativeTextType.Base, ProductType.AC2.MapToAlternativeTextType());
            Assert.True(ProductType.RSTX100.HasSeparateDataDefsPerVariant());
        }

        [Fact]
        public void ReleaseInfoClientTags()
        {
            Assert.Equal("TR_SIL", ReleaseInfoProductType.TigronSafety.GetProductClientTag());
            Assert.Equal(string.Empty, ReleaseInfoProductType.Undefined.GetProductClientTag());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((ReleaseInfoProductType)99).GetProductClientTag());
        }

        [Theory]
        [InlineData("12345-67890 trailing", true, "12345-67890")]
        [InlineData("1234AB56789", true, "1234AB56789")]
        [InlineData("1234-5678", false, "1234-5678")]
        [InlineData("", false, "")]
        public void SerialNumberFormats(string input, bool valid, string afterCall)
        {
            var value = input;
            Assert.Equal(valid, NumberValidator.IsValidSerialNumber(ref value));
            Assert.Equal(afterCall, value);
        }

        [Theory]
        [InlineData(ProductType.TIGRON, 2, "TIGRON SIL", ReleaseInfoProductType.TigronSafety, EGeneration.Gen1)]
        [InlineData(ProductType.TIGRON, 1, "TIGRON", ReleaseInfoProductType.TigronStandard, EGeneration.Gen1)]
        [InlineData(ProductType.TIGRON, null, "TIGRON", ReleaseInfoProductType.TigronStandard, EGeneration.Gen1)]
        [InlineData(ProductType.PROFOX, 0, "PROFOX ???", ReleaseInfoProductType.ProfoxStandard, EGeneration.Gen1)]
        [InlineData(ProductType.AC2, null, "AC 01.2", ReleaseInfoProductType.AC2, EGeneration.Gen2)]
        [InlineData(ProductType.AC1, null, "AC 01.1", ReleaseInfoProductType.Undefined, EGeneration.Gen1)]
        public void ProductVariant_DisplayName_ReleaseProduct_AndNewestGeneration(ProductType type, int? variant, string name, ReleaseInfoProductType release, EGeneration newest)
        {
            var productVariant = new ProductVariant(type, variant);

            Assert.Equal((name, release, newest), (productVariant.GetDisplayName(), productVariant.MapToReleaseInfoProductType(), productVariant.GetHighestGeneration()));
        }
    }
}
