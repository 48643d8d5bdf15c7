namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    /// <summary>
    /// Salutation chosen at registration; sent to the cloud as its name. None means no salutation
    /// chosen yet, which the registration check rejects.
    /// </summary>
    public enum Title
    {
        None,
        Mr,
        Ms
    }
}
