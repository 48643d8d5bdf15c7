namespace Alrinia.FX.App.CDT2.Ui.Clicker
{
    public enum FileTransferStatus
    {
        Undefined,
        Available,
        Queued,
        Transferring,
        Transferred,
        Skipped,
        Cancelled,
        Error,
    }
}
