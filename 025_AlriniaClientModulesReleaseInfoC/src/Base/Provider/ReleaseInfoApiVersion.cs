namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider
{
    /// <summary>
    /// Version of the release info web API a provider talks to; None means no provider.
    /// </summary>
    public enum ReleaseInfoApiVersion
    {
        None,
        V1
    }
}
