namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory
{
    /// <summary>
    /// Steps of building an actuator after the connection is open, as reported to an
    /// IConnectionEventSink.
    /// </summary>
    public enum ConnectionStateEvent
    {
        Unknown,
        DownloadingFiles,
        LoadingInformation
    }
}
