using System.Collections.Specialized;
using System.Configuration;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Layout;

namespace Alrinia.FX.App.CDT2.Properties
{
    /// <summary>
    /// The user-scoped settings of CDT2, stored by the .NET settings provider in user.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase, ICDT2SettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public UserSettings UserSettings
        {
            get => (UserSettings)this[nameof(UserSettings)];
            set => this[nameof(UserSettings)] = value;
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public ApplicationSettings ApplicationSettings
        {
            get => (ApplicationSettings)this[nameof(ApplicationSettings)];
            set => this[nameof(ApplicationSettings)] = value;
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public WindowLayouts WindowLayouts
        {
            get => (WindowLayouts)this[nameof(WindowLayouts)];
            set => this[nameof(WindowLayouts)] = value;
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public StringCollection RecentFiles
        {
            get => (StringCollection)this[nameof(RecentFiles)];
            set => this[nameof(RecentFiles)] = value;
        }
    }
}
