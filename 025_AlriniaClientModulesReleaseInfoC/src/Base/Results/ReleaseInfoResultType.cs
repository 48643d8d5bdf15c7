namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// Outcome of a release info call. ErrorTimeout and Error are the providers' names for
    /// ServerTimeout and Exception.
    /// </summary>
    public enum ReleaseInfoResultType
    {
        Success,
        FileAlreadyExist,
        ServerNotReachable,
        AuthenticationFailed,
        ProductVariantNotSupported,
        Exception,
        AccessFailed,
        ServerTimeout,
        ErrorNotImplemented,
        ErrorTimeout = ServerTimeout,
        Error = Exception
    }
}
