using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Xunit;
using Texts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

namespace Alrinia.Tests.Localization
{
    // Switching the language sets process-wide cultures and static text cultures, so these tests run alone.
    [CollectionDefinition("Localization", DisableParallelization = true)]
    public class LocalizationCollection { }

    [Collection("Localization")]
    public class LocalizationServiceTests : IDisposable
    {
        private const string RingBufferFull = "T_ChartViewerNeu_RingBufferFull_4401";
        private static readonly string SpeedKey = TextType.Software.GetResourceKey("LocTest_Speed", AlternativeTextType.Base);

        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;
        private readonly CultureInfo _uiCulture = CultureInfo.CurrentUICulture;
        private readonly CultureInfo _defaultCulture = CultureInfo.DefaultThreadCurrentCulture;
        private readonly CultureInfo _defaultUiCulture = CultureInfo.DefaultThreadCurrentUICulture;
        private readonly CultureInfo _textsCulture = Texts.Culture;

        /// <summary>Module texts for "de" and neutral only, looked up through the culture's parent chain.</summary>
        private static ResourceManager ModuleTexts() => new CultureTable(
            ("de", SpeedKey, "Drehzahl"),
            ("", SpeedKey, "Speed"));

        [Fact]
        public void LanguageSwitchReturnsTextsOfChosenCultureAndFallsBack()
        {
            var service = new LocalizationService();
            service.AddDataObjectResource(ModuleTexts());
            var changes = 0;
            service.LanguageChanged += (s, e) => changes++;

            service.SetLanguage(LanguageType.German);
            Assert.Equal(LanguageType.German, service.CurrentLanguage);
            Assert.Equal("de-DE", Texts.Culture.Name);
            Assert.Equal("Drehzahl", service.GetText("LocTest_Speed", TextType.Software, AlternativeTextType.Base));
            // Only neutral software texts ship: every language falls back to them.
            Assert.Equal("The ring buffer is full!", service.GetText(RingBufferFull));
            Assert.Equal("The ring buffer is full!", Texts.T_ChartViewerNeu_RingBufferFull_4401);

            // Other languages end their chain in German before the neutral texts.
            service.SetLanguage(LanguageType.French);
            Assert.Equal("Drehzahl", service.GetText("LocTest_Speed", TextType.Software, AlternativeTextType.Base));

            service.SetLanguage(LanguageType.English);
            Assert.Equal("Speed", service.GetText("LocTest_Speed", TextType.Software, AlternativeTextType.Base));
            Assert.Equal("en-GB", CultureInfo.CurrentUICulture.Name);

            // Same two-letter language: no switch.
            service.SetLanguage(new CultureInfo("en-US"));
            Assert.Equal(3, changes);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("en-US", "en-US")]
        public void GetCultureGivesGermanNumbersOnlyToInvariant(string name, string expectedName)
        {
            var culture = LocalizationService.GetCulture(name);

            Assert.Equal(expectedName, culture.Name);
            Assert.Equal(name == "" ? "," : ".", culture.NumberFormat.NumberDecimalSeparator);
        }

        [Fact]
        public void TranslatableStringFollowsLanguageChanges()
        {
            if (!LocalizationService.SingletonInitialized) { LocalizationService.InitSingleton(new LocalizationService()); }
            var service = LocalizationService.Instance;
            if (!service.DataObjectResourceAlreadyAdded(SharedModuleTexts)) { service.AddDataObjectResource(SharedModuleTexts); }
            service.SetLanguage(LanguageType.English);

            var text = new TranslatableString("LocTest_Speed", TextType.Software, AlternativeTextType.Base);
            Assert.Equal("Speed", text.Text);

            service.SetLanguage(LanguageType.German);
            Assert.Equal("Drehzahl", text.ToString());

            text.Dispose();
            Assert.Equal(string.Empty, new TranslatableString(null).Text);
        }

        private static readonly ResourceManager SharedModuleTexts = ModuleTexts();

        [Theory]
        [InlineData("LocTest_Missing", null, "LocTest_Missing")]
        [InlineData("LocTest_Missing", "Speed", "?Speed")]
        [InlineData("LocTest_Missing", "?Speed", "?Speed")]
        [InlineData(" ", "Speed", "")]
        public void UnknownKeyGivesIdOrMarkedDefault(string id, string defaultText, string expected)
        {
            var service = new LocalizationService();
            service.AddDataObjectResource(ModuleTexts());
            service.SetLanguage(LanguageType.German);

            Assert.Equal(expected, service.GetText(id, TextType.Description, AlternativeTextType.None, defaultText));
        }

        [Fact]
        public void UnknownKeyThroughInterfaceGivesId()
        {
            ILocalizationService service = new LocalizationService();
            ((LocalizationService)service).AddDataObjectResource(ModuleTexts());

            Assert.Equal("LocTest_Missing", service.GetText("LocTest_Missing"));
            Assert.Equal("The ring buffer is full!", service.GetText(RingBufferFull, LanguageType.Italian));
        }

        public void Dispose()
        {
            Texts.Culture = _textsCulture;
            CultureInfo.CurrentCulture = _culture;
            CultureInfo.CurrentUICulture = _uiCulture;
            CultureInfo.DefaultThreadCurrentCulture = _defaultCulture;
            CultureInfo.DefaultThreadCurrentUICulture = _defaultUiCulture;
        }

        /// <summary>Resources held per culture name; a culture without a table has an empty set.</summary>
        private sealed class CultureTable : ResourceManager
        {
            private readonly Hashtable _tables = new Hashtable();

            public CultureTable(params (string Culture, string Key, string Text)[] entries)
            {
                foreach (var (culture, key, text) in entries)
                {
                    if (!(_tables[culture] is Hashtable table)) { _tables[culture] = table = new Hashtable(); }
                    table[key] = text;
                }
            }

            protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
                => new ResourceSet(new TableReader(_tables[culture.Name] as Hashtable ?? new Hashtable()));
        }

        private sealed class TableReader : IResourceReader
        {
            private readonly Hashtable _table;
            public TableReader(Hashtable table) { _table = table; }
            public IDictionaryEnumerator GetEnumerator() => _table.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            public void Close() { }
            public void Dispose() { }
        }
    }
}
