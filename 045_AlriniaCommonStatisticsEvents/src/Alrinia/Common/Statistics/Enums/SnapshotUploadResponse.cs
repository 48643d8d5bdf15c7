namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Outcome of uploading a snapshot; reported by name.
    /// </summary>
    public enum SnapshotUploadResponse
    {
        SnapshotSuccessfulUploaded,
        SnapshotUploadFailed,
        SnapshotNotSelected,
        NoLoginOrPermissionToUploadSnapshot,
        TransferErrorSnapshotNotUploaded,
        InvalidSnapshotFile,
        SnapshotNotUploaded
    }
}
