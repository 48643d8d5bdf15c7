using System.Configuration;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Properties
{
    /// <summary>
    /// The user-scoped settings of i-matic Explorer 3, stored by the .NET settings provider in
    /// user.config. The legal text entries hold the hash of the accepted version of each text.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AcceptedVersionTermsOfUse
        {
            get => (string)this[nameof(AcceptedVersionTermsOfUse)];
            set => this[nameof(AcceptedVersionTermsOfUse)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AcceptedVersionPrivacyPolicy
        {
            get => (string)this[nameof(AcceptedVersionPrivacyPolicy)];
            set => this[nameof(AcceptedVersionPrivacyPolicy)] = value;
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public UserSettings UserSettings
        {
            get => (UserSettings)this[nameof(UserSettings)];
            set => this[nameof(UserSettings)] = value;
        }
    }
}
