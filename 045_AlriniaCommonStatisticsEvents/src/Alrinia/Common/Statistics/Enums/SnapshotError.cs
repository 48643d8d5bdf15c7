namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Why creating a snapshot failed; NoError on success.
    /// </summary>
    public enum SnapshotError
    {
        NoError,
        Cancel,
        EventLogNotAvailable,
        ChartFilesNotAvailable,
        ConfigurationNotAvailable,
        ZipError
    }
}
