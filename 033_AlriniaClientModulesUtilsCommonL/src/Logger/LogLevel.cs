namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    /// <summary>
    /// Minimum severity an application logs at, from the most verbose to the most severe.
    /// </summary>
    public enum LogLevel
    {
        Verbose,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
