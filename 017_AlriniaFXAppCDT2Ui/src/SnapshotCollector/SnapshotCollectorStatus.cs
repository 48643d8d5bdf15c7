namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    public enum SnapshotCollectorStatus
    {
        Found,
        Queued,
        Connecting,
        Connected,
        Collecting,
        Retry,
        Cancelling,
        Cancelled,
        Completed,
        Failed,
    }
}
