namespace Alrinia.FX.App.CDT2.Ui.Account.Models
{
    /// <summary>
    /// Outcome of loading or activating offline permissions.
    /// </summary>
    public enum OfflinePermissionsErrorType
    {
        Ok,
        FileNotExist,
        AlreadyActivated,
        ActivationTimeout,
        ValidationTimeout,
        UnknownError
    }
}
