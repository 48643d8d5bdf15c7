namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory
{
    /// <summary>
    /// Receives the progress of a file download while an actuator is built.
    /// </summary>
    public interface IDownloadEventSink
    {
        void ReportProgress(double progress);
    }
}
