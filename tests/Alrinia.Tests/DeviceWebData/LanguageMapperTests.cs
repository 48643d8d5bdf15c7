using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Mapper;
using Xunit;

namespace Alrinia.Tests.DeviceWebData
{
    /// <summary>
    /// CDT2's document requests ask the web service in the interface language (017 LanguageMapper).
    /// </summary>
    public class LanguageMapperTests
    {
        [Fact]
        public void UsEnglishInterface_AsksForEnglishDocuments()
        {
            Assert.Equal(DeviceWebDataLanguageEnum.en_US, LanguageType.EnglishUS.MapToLanguageEnum());
        }
    }
}
