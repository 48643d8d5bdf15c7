/*
 * Outcome codes for loading and saving settings; NoError is zero, the default value.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public enum SavedSettingError
    {
        NoError = 0,
        NoFieldbus,
        NoAdapter,
        SettingsNotDefined,
        LoadingFailed,
        SavingFailed,
        FolderNotDefined,
        FolderNotExist,
        FileNotExist,
    }
}
