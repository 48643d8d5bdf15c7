namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    /// <summary>
    /// Resource file types read from firmware update file.
    /// </summary>
    public enum FirmwareFileType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown = -1,


        /// <summary>
        /// Documentation.
        /// </summary>
        Docs = 0,


        /// <summary>
        /// Parameter definitions file.
        /// </summary>
        ParameterDefinitions = 1,


        /// <summary>
        /// Default parameter file.
        /// </summary>
        WorkingParameter = 2,


        /// <summary>
        /// Factory standard parameter file (24 V-Version).
        /// </summary>
        FactoryParameter = 3,

        /// <summary>
        /// Factory standard parameter file (110 V-Version).
        /// </summary>
        DefaultParameter = 4,


        /// <summary>
        /// Menu definition file.
        /// </summary>
        MenuDefinitions = 5,


        /// <summary>
        /// Text definitions file.
        /// </summary>
        TextDefinitions = 6,


        /// <summary>
        /// Font definition file.
        /// </summary>
        Fonts = 7,


        /// <summary>
        /// Layout definition file.
        /// </summary>
        LayoutDefinitions = 8,


        /// <summary>
        /// Language definition file.
        /// </summary>
        LanguageDefinitions = 9,


        /// <summary>
        /// Ruleset file.
        /// </summary>
        Ruleset = 10,


        /// <summary>
        /// Eventlog file.
        /// </summary>
        EventLog = 11,

        /// <summary>
        /// Value list definitions file.
        /// </summary>
        ValueListDefinitions = 12,

        /// <summary>
        /// Status list definitions file.
        /// </summary>
        StatusDefinitions = 13,

        /// <summary>
        /// Text list file.
        /// </summary>
        Texts = 14,

        /// <summary>
        /// Version info file.
        /// </summary>
        VersionInfo = 16,


        /// <summary>
        /// Process data definitions file.
        /// </summary>
        ProcessDataDefinitions = 23,


        /// <summary>
        /// Process value list definitions file.
        /// </summary>
        ProcessValueListDefinitions = 24,

        /// <summary>
        /// View list definition file.
        /// </summary>
        ViewListDefinition = 28,


        /// <summary>
        /// Values are fixed by the update file format and have gaps, so they must not be
        /// renumbered.
        /// </summary>
        ConsistenzChecks = 40,


        /// <summary>
        /// View list definition file with parameter groups.
        /// </summary>
        FFViewListDefinitions = 46,


        /// <summary>
        /// No summary in the source; value must match the update file.
        /// </summary>
        PhysicalUnitDefinitions = 52,


        /// <summary>
        /// No summary in the source; value must match the update file.
        /// </summary>
        Dodefs = 61,

        /// <summary>
        /// Configurator configuration file.
        /// </summary>
        ConfigFup = 62,

        /// <summary>
        /// Own prz file for setup manager. 32 bit integer
        /// </summary>
        DatadefPrz = 64,

        /// <summary>
        /// For example JPEG, GIF and so on.
        /// </summary>
        Images = 99
    }
}
