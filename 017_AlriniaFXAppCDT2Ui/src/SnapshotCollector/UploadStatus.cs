namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    public enum UploadStatus
    {
        NothingToUpload,
        Offline,
        NotLoggedIn,
        Uploading,
        Uploaded,
        AlreadyUploaded,
        Failed,
    }
}
