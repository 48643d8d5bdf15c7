namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    public enum SnapshotCollectorError
    {
        NoError,
        ConnectionFailed,
    }
}
