/*
 * Chooses a pair of first-steps video addresses by the current UI culture when constructed, and
 * exposes a "do not show again" flag that writes its inverse into user settings and saves them at
 * once.
 */
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;


namespace Alrinia.FX.App.CDT2.Ui.FirstSteps;

public class FirstStepsWindowViewModel : BaseWindowViewModel
{
    /// <summary>
    /// Taken from the locator once in the constructor; the flag setter writes through it.
    /// </summary>
    private readonly CDT2Settings _settings;

    private const string FIRST_STEPS_EMBED_URL_DE = "https://media.example/video/de-DE";
    private const string FIRST_STEPS_URL_DE = "https://youtu.be/bPhLPDsLwuY";

    private const string FIRST_STEPS_EMBED_URL_EN = "https://media.example/video/en-GB";
    private const string FIRST_STEPS_URL_EN = "https://youtu.be/EweWylGH7TQ";
    
    private bool _doNotShowThisAgain;

    public FirstStepsWindowViewModel()
    {
        _settings = ViewModelLocator.Instance.Settings;

        
        // Only the exact "de-DE" tag selects German, so "de-AT" or "de-CH" get the English pair.
        if (LocalizationService.Instance.CurrentCulture.IetfLanguageTag == "de-DE")
        {
            FirstStepsEmbedUrl = FIRST_STEPS_EMBED_URL_DE;
            FirstStepsUrl = FIRST_STEPS_URL_DE;
        }
        else
        {
            FirstStepsEmbedUrl = FIRST_STEPS_EMBED_URL_EN;
            FirstStepsUrl = FIRST_STEPS_URL_EN;
        }
    }

    /// <summary>
    /// Both addresses are fixed at construction, so a later culture switch does not change them.
    /// </summary>
    public string FirstStepsEmbedUrl { get;  }
    public string FirstStepsUrl { get;  }

    public bool DoNotShowThisAgain
    {
        get { return _doNotShowThisAgain; }
        set
        {
            // Skipping unchanged values avoids a needless settings save and change notification.
            if (value == _doNotShowThisAgain)
                return;

            _doNotShowThisAgain = value;

            // Stored inverted: ticking the box (true) sets the startup flag to false.
            _settings.UserSettings.ShowFirstStepsWithAlriniaCdtOnStartup = !_doNotShowThisAgain;
            _settings.Save();

            RaisePropertyChanged(nameof(DoNotShowThisAgain));
        }
    }
}
