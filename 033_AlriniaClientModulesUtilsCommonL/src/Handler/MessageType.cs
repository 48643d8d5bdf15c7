namespace Alrinia.Client.Modules.Utils.Common.Logic.Handler
{
    public enum MessageType
    {
        /// <summary>
        /// Info is 0 and the default.
        /// </summary>
        Info,
        Warning,
        Error,
        /// <summary>
        /// Detail for diagnosis, below Info.
        /// </summary>
        Debug
    }
}
