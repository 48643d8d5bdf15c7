namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// Error code carried by a CommunicationException; no code names a value yet.
    /// </summary>
    public enum ErrorCodeType
    {
    }
}
