using System.Globalization;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts;
using Xunit;
using ImaticTexts = Alrinia.Client.Modules.Portable.Service.Resources.Imatic.PridatraSoftwareTexts;

namespace Alrinia.Tests.Resources
{
    public class ResourceTextTests
    {
        [Fact]
        public void PortableServiceTextComesFromItsResourceManager()
        {
            ImaticTexts.Culture = CultureInfo.InvariantCulture;
            Assert.Equal("Part number", ImaticTexts.PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_26_1.Trim());
        }

        [Fact]
        public void DataObjectTextComesFromItsResourceManager()
        {
            DataObjectTexts.Culture = CultureInfo.InvariantCulture;
            Assert.Equal("Id setting", DataObjectTexts.PRM_5538_2);
        }
    }
}
