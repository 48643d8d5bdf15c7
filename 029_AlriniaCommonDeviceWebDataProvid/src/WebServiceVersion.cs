namespace Alrinia.Common.DeviceWebData.Provider
{
    /// <summary>
    /// Version of the documentation web service a provider talks to.
    /// </summary>
    public enum WebServiceVersion
    {
        None,
        V1,
        V2
    }
}
