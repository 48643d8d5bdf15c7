using System.Collections.Specialized;
using Alrinia.FX.App.Common.Ui.Window.Layout;

namespace Alrinia.FX.App.CDT2.Ui.Common.Settings.Models
{
    /// <summary>
    /// The persisted settings store that CDT2Settings wraps (the application's settings file).
    /// </summary>
    public interface ICDT2SettingsBase
    {
        UserSettings UserSettings { get; set; }

        ApplicationSettings ApplicationSettings { get; set; }

        WindowLayouts WindowLayouts { get; set; }

        StringCollection RecentFiles { get; set; }

        /// <summary>
        /// Writes the settings to the store.
        /// </summary>
        void Save();
    }
}
