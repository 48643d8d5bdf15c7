namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base
{
    /// <summary>
    /// Identifies an application setting; the name is also its key in the settings store.
    /// </summary>
    public enum SettingType
    {
        // Settings the device views read.
        DeviceTabTitle,
        CircularDisplayMode,
        DataPathScheme,
        ParameterFoldernameTemplate,
        TravelCommissioned,
        // Settings ImaticExplorer defines.
        AUTO_APPLY_SETTINGS_FROM_PRINT_CONTROL_SETTINGS,
        ActivateApplicationLogging,
        BaudRate,
        BaudRateSelection,
        CheckForUpdates,
        ColumnSizeDataObjectsList,
        Connection,
        CustomParameterFilenameCommission,
        CustomParameterFilenameTemplate,
        DataDir,
        DisplayLanguage,
        EnumUi,
        ExpertMode,
        ExternalProgramsDir,
        GridSizeProperties,
        IntegerUi,
        IsExpertModeSetting,
        IsExpertModeSettingParameterFilenameScheme,
        KEEP_LAST_CONFIGURATION_OPEN_DIALOG,
        LanguageSelection,
        LogCommunication,
        LogLevel,
        Logging,
        NumberOfRecentConnections,
        ParameterFilenameScheme,
        ParameterFilenameTemplat,
        PlcSimulation,
        PreferredConnectionType,
        PreferredDevice,
        RecentConnections,
        RememberLastDirectory,
        ReportExportPort,
        ReportExportServer,
        ReportExportWebSite,
        RoamingDataDir,
        ShowOnlyNetworkPrinter,
        SshKeyDir,
        UIServiceTerminalActivated,
        UpdateCheckEnabled,
        ViewSize,
        WindowSizeProperties,
        WorkingDirectory,
        ZoomValue
    }
}
