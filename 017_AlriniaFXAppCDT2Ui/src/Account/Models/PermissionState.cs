namespace Alrinia.FX.App.CDT2.Ui.Account.Models
{
    /// <summary>
    /// Where the rights in force came from: the defaults, the cloud account (Online), the offline
    /// permission store (Offline), an imported permission file (FromFile); Updating while a change
    /// is being loaded, NotLoggedIn after a logout.
    /// </summary>
    public enum PermissionState
    {
        Default,
        Online,
        Offline,
        FromFile,
        Updating,
        NotLoggedIn
    }
}
