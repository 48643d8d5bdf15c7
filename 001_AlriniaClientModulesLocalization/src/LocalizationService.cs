/*
 * Keeps the application's current culture and resolves UI texts for it. SetLanguage turns a
 * language into a FallbackCultureInfo, stores it, and pushes it in turn to the three generated
 * text classes, a subclass hook, the thread cultures and change listeners. GetText looks an id up
 * in those three resource managers first, then in the ResourceManagers registered through
 * AddDataObjectResource, then falls back to the id. Client applications may install their own
 * subclass with InitSingleton, but only before anything reads Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reactive.Subjects;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPrisania;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    /// <summary>
    /// Exposed both as a singleton and as an INotifyPropertyChanged source, so bindings can follow
    /// the text properties.
    /// </summary>
    public class LocalizationService : INotifyPropertyChanged, ILocalizationService
    {
        public List<LanguageType> SupportedLanguages;

        public event EventHandler LanguageChanged;
        private static LocalizationService _instance;
        private FallbackCultureInfo _currentCulture;
        private SoftwareTexts.SoftwareTexts _softwareTexts;
        private SoftwareTextsPridatra.SoftwareTextsPridatra _softwareTextsPridatra;
        private SoftwareTextsPrisania.SoftwareTextsPrisania _softwareTextsPrisania;

        /// <summary>
        /// Lazily creates a plain LocalizationService on first access; after that InitSingleton
        /// throws, so a custom subclass must be installed first.
        /// </summary>
        public static LocalizationService Instance => _instance ?? (_instance = new LocalizationService());

        /// <summary>
        /// Searched in the order the managers were added; the first manager that has a key wins.
        /// </summary>
        private List<ResourceManager> DataObjectResources { get; } = new List<ResourceManager>();

        public FallbackCultureInfo CurrentCulture
        {
            get => _currentCulture;
            set
            {
                // Assigning an equal culture raises neither PropertyChanged nor the observable, so
                // repeated calls with the same value are quiet.
                if (Equals(value, _currentCulture)) { return; }
                _currentCulture = value;
                RaisePropertyChanged();
                // Besides PropertyChanged, pushes the new culture into CurrentCultureObs so Rx
                // subscribers see the change too.
                CurrentCultureObs.GetSubject("CurrentCulture").OnNext(value);
            }
        }

        /// <summary>
        /// Maps the current culture's two-letter name back to a LanguageType, and gives None before
        /// any culture has been set.
        /// </summary>
        public LanguageType CurrentLanguage => _currentCulture != null
            ? LanguageTypeHelper.GetLanguageTypeValue(_currentCulture.TwoLetterISOLanguageName)
            : LanguageType.None;


        public SoftwareTexts.SoftwareTexts SoftwareTexts
        {
            // If no instance was assigned, every get builds a fresh one from SoftwareTextsProvider
            // rather than caching it.
            get => _softwareTexts ?? SoftwareTextsProvider.CreateTexts();
            set
            {
                _softwareTexts = value;
                RaisePropertyChanged();
            }
        }

        public SoftwareTextsPridatra.SoftwareTextsPridatra SoftwareTextsPridatra
        {
            // As with SoftwareTexts, an unset field yields a new instance on each get.
            get => _softwareTextsPridatra ?? new SoftwareTextsPridatra.SoftwareTextsPridatra();
            set
            {
                _softwareTextsPridatra = value;
                RaisePropertyChanged();
            }
        }

        public SoftwareTextsPrisania.SoftwareTextsPrisania SoftwareTextsPrisania
        {
            get => _softwareTextsPrisania ?? new SoftwareTextsPrisania.SoftwareTextsPrisania();
            set
            {
                _softwareTextsPrisania = value;
                RaisePropertyChanged();
            }
        }



        /// <summary>
        /// Starts with null, so subscribers see null until a culture is first set.
        /// </summary>
        public BehaviorSubjectEx<FallbackCultureInfo> CurrentCultureObs { get; } = new BehaviorSubjectEx<FallbackCultureInfo>(null);
        public static bool SingletonInitialized => _instance != null;

        /// <summary>
        ///     This method is necessary to set the language service in new client applications
        /// </summary>
        /// <param name="localizationService">client localization service</param>
        public static void InitSingleton(LocalizationService localizationService)
        {
            if (SingletonInitialized) { throw new Exception("LocalizationService already initialized!"); }
            _instance = localizationService;
        }

        public void SetLanguage(CultureInfo culture)
        {
            // Returns early when the two-letter names match, so switching between regional
            // variants of one language (for example en-GB to en-US) does nothing. A null
            // CurrentCulture always lets the switch go through.
            if (CurrentCulture != null && CurrentCulture.TwoLetterISOLanguageName.Equals(culture.TwoLetterISOLanguageName)) { return; }
            var languageType = LanguageTypeHelper.GetLanguageTypeValue(culture.TwoLetterISOLanguageName);
            SetLanguage(languageType);
        }

        public void SetLanguage(LanguageType languageType)
        {
            // The culture name gives both the four-letter regional name and the two-letter neutral
            // name used below.
            var cultureName = LanguageTypeHelper.GetCultureName(languageType);
            FallbackCultureInfo culture;
            // English (en-GB) and German fall back to their two-letter name.
            // Every other language also gets the German four-letter name as a last fallback.
            switch (languageType)
            {
                case LanguageType.English:
                {
                    culture = FallbackCultureInfo.Create(cultureName.FourLetterName, cultureName.TwoLetterName, null);
                    break;
                }
                case LanguageType.German:
                {
                    culture = FallbackCultureInfo.Create(cultureName.FourLetterName, cultureName.TwoLetterName, null);
                    break;
                }
                default:
                {
                    culture = FallbackCultureInfo.Create(cultureName.FourLetterName, cultureName.TwoLetterName,
                        LanguageTypeHelper.GetCultureName(LanguageType.German).FourLetterName);
                    break;
                }
            }

            // Set first, because UpdateThreadCultures further down reads CurrentCulture.
            CurrentCulture = culture;

            // The generated text classes keep their culture in a static property. Setting it makes
            // their properties resolve in the new language, and the PropertyChanged that follows
            // makes bindings read them again.
            Service.SoftwareTexts.SoftwareTexts.Culture = culture;
            RaisePropertyChanged(nameof(SoftwareTexts));

            Service.SoftwareTextsPridatra.SoftwareTextsPridatra.Culture = culture;
            RaisePropertyChanged(nameof(SoftwareTextsPridatra));

            Service.SoftwareTextsPrisania.SoftwareTextsPrisania.Culture = culture;
            RaisePropertyChanged(nameof(SoftwareTextsPrisania));

            // Subclass hook, run after the text classes are switched but before the thread
            // cultures change.
            ChangeCulture(culture);

            UpdateThreadCultures();

            // Raised last, so handlers see the culture, the texts and the thread cultures already
            // updated.
            LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the culture on the calling thread and also as the default for threads created
        /// later. Other threads that already run keep their old culture.
        /// </summary>
        public void UpdateThreadCultures()
        {
            Thread.CurrentThread.CurrentCulture = CurrentCulture;
            Thread.CurrentThread.CurrentUICulture = CurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = CurrentCulture;
            CultureInfo.DefaultThreadCurrentUICulture = CurrentCulture;
        }

        /// <summary>
        /// An empty string gives the invariant culture, which then takes German number formatting
        /// (comma as decimal separator).
        /// </summary>
        public static CultureInfo GetCulture(string cultureString)
        {
            var cultureInfo = new CultureInfo(cultureString);

            if (string.IsNullOrEmpty(cultureString))
            {
                var germanCulture = new CultureInfo("de");
                cultureInfo.NumberFormat = germanCulture.NumberFormat;
            }

            return cultureInfo;
        }

        public string GetText(string id)
        {
            return GetText(id, TextType.Description);
        }

        /// <summary>
        /// Public static and writable, so any code can change it for every user.
        /// </summary>
        public static string Placeholder = "$";

        public string GetText(string id, LanguageType languageType)
        {
            // Uses the neutral two-letter culture and the default Description text type, so the
            // lookup runs through the full chain below.
            return GetText(id, new CultureInfo(LanguageTypeHelper.GetCultureName(languageType).TwoLetterName));
        }

        public string GetText(string id, TextType textType, AlternativeTextType alternativeTextType = AlternativeTextType.None,
            string defaultText = null)
        {
            return GetText(id, CurrentCulture, textType, alternativeTextType, defaultText);
        }

        public string GetText(string id, CultureInfo cultureInfo, TextType textType = TextType.Description,
            AlternativeTextType alternativeTextType = AlternativeTextType.None, string defaultText = null)
        {
            // Null, empty or whitespace ids return an empty string and skip every lookup.
            if (string.IsNullOrWhiteSpace(id))
            {
                return string.Empty;
            }

            // Order matters: the first of the three generated resource sets that holds the id
            // wins, even if a data-object resource has a text for the same key.
            var text = Service.SoftwareTexts.SoftwareTexts.ResourceManager.GetString(id, cultureInfo);
            if (text != null) { return text; }

            text = Service.SoftwareTextsPridatra.SoftwareTextsPridatra.ResourceManager.GetString(id, cultureInfo);
            if (text != null) { return text; }

            text = Service.SoftwareTextsPrisania.SoftwareTextsPrisania.ResourceManager.GetString(id, cultureInfo);
            if (text != null) { return text; }

            text = GetDataObjectText(id, textType, alternativeTextType, cultureInfo, defaultText);
            if (text != null) { return text; }

            return id;
        }

        public string GetDataObjectText(string dataObjectId, TextType textType, AlternativeTextType alternativeTextType, string defaultText = null)
        {
            return GetDataObjectText(dataObjectId, textType, alternativeTextType, CurrentCulture, defaultText);
        }

        /// <summary>
        /// The lookup runs in this order: the requested text type, then Description if Defined was
        /// asked for, then defaultText, then the id itself.
        /// </summary>
        public string GetDataObjectText(string dataObjectId, TextType textType, AlternativeTextType alternativeTextType, CultureInfo cultureInfo, string defaultText = null)
        {
            var text = GetDataObjectFallback(dataObjectId, textType, alternativeTextType, cultureInfo);
            if (text != null) { return text; }

            if (textType == TextType.Defined)
            {
                text = GetDataObjectFallback(dataObjectId, TextType.Description, alternativeTextType, cultureInfo);
                if (text != null) { return text; }
            }

            // A defaultText is marked with a leading "?" unless it already starts with one or the
            // id starts with "CHN". For example, id "X1" with default "Speed" gives "?Speed", and
            // default "?Speed" stays as it is.
            if (defaultText != null) { return defaultText.StartsWith("?") || dataObjectId.StartsWith("CHN") ? defaultText : $"?{defaultText}"; }
            return dataObjectId;
        }

        /// <summary>
        /// Always looks up the Description text and never uses a default text; if nothing is found
        /// it returns the id.
        /// </summary>
        public string GetDataObjectSoftwareText(string dataObjectId, AlternativeTextType alternativeTextType, CultureInfo culture)
        {
            var text = GetDataObjectFallback(dataObjectId, TextType.Description, alternativeTextType, culture);
            if (text != null) { return text; }
            return dataObjectId;
        }

        /// <summary>
        /// Splits a combined resource key back into id, text type and alternative type. Unlike the
        /// other overloads, this one returns null when nothing is found.
        /// </summary>
        public string GetDataObjectText(string resourceKey)
        {
            var (dataObjectId, textType, alternativeTextType) = resourceKey.GetTextTypesFromResourceKey();
            return GetDataObjectFallback(dataObjectId, textType, alternativeTextType, _currentCulture);
        }

        #region DataObject Resource Handling

        public void AddDataObjectResource(ResourceManager resourceManager)
        {
            DataObjectResources.Add(resourceManager);
        }

        /// <summary>
        /// Uses reference equality on the manager, so callers can check before adding and avoid
        /// searching one manager twice.
        /// </summary>
        public bool DataObjectResourceAlreadyAdded(ResourceManager resourceManager)
        {
            return DataObjectResources.Contains(resourceManager);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Empty here; subclasses override it to switch their own culture-dependent resources.
        /// </summary>
        protected virtual void ChangeCulture(CultureInfo cultureInfo)
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fallback for texts located in data objects of the client modules
        /// (e.g. placeholders, menu property texts)
        /// </summary>
        private string GetDataObjectFallback(string dataObjectId, TextType textType, AlternativeTextType alternativeTextType, CultureInfo culture)
        {
            try
            {
                foreach (var resource in DataObjectResources) // determine texts from client module texts
                {
                    // The key combines text type, id and alternative type; each registered manager
                    // is asked for it in turn.
                    var resourceKey = textType.GetResourceKey(dataObjectId, alternativeTextType);
                    var text = resource.GetString(resourceKey, culture);
                    if (text != null) { return text; }
                }

                // When no manager has the alternative text, the lookup is repeated with the plain
                // key for the same text type.
                if (alternativeTextType != AlternativeTextType.None)
                {
                    foreach (var resource in DataObjectResources) // reset to none when no alternative could be found
                    {
                        var text = resource.GetString(textType.GetResourceKey(dataObjectId), culture);
                        if (text != null) { return text; }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // These four exception types, when a manager throws one, end the lookup with null,
                // as if no text existed, so callers go on to their next fallback.
                return null;
            }
            catch (IndexOutOfRangeException ex)
            {
                return null;
            }
            catch (InvalidCastException ex)
            {
                return null;
            }
            catch (NotSupportedException ex)
            {
                return null;
            }

            return null;
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property setter; SetLanguage passes
        /// names explicitly because it runs outside those setters.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
