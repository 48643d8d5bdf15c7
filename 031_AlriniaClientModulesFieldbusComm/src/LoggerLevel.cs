namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    /// Error levels used for the fieldbus modules
    /// Additional levels in the config (currently unused)
    /// </summary>
    public enum LoggerLevel
    {
        /// <summary>
        /// Zero is Undefined; the other levels rise in severity from Info to Fatal.
        /// </summary>
        Undefined = 0,
        Info,
        Data,
        Warning,
        Error,
        Fatal
    }
}
