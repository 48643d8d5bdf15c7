namespace Alrinia.Client.Modules.Utils.Common.Logic.Network
{
    /// <summary>
    /// Tells whether the client currently has an internet connection.
    /// </summary>
    public interface IInternetConnectivityService
    {
        bool GetIsOnline();
    }
}
