namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base
{
    /// <summary>
    /// Identifies an application setting; the name is also its key in the settings store.
    /// </summary>
    public enum SettingType
    {
        ApplicationLog,
        CommunicationLog,
        // Settings the device views read.
        DeviceTabTitle,
        CircularDisplayMode,
        DataPathScheme,
        ParameterFoldernameTemplate,
        TravelCommissioned
    }
}
