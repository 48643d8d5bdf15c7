using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Mapper
{
    /// <summary>
    /// Maps the HTTP status of a failed call to a result type.
    /// </summary>
    public static class ReleaseInfoTypeMapper
    {
        public static ReleaseInfoResultType Map(int httpStatusCode)
        {
            switch (httpStatusCode)
            {
                case 401:
                    return ReleaseInfoResultType.AuthenticationFailed;
                case 403:
                    return ReleaseInfoResultType.AccessFailed;
                case 404:
                    return ReleaseInfoResultType.ProductVariantNotSupported;
                case 408:
                case 504:
                    return ReleaseInfoResultType.ServerTimeout;
                case 409:
                    return ReleaseInfoResultType.FileAlreadyExist;
                case 502:
                case 503:
                    return ReleaseInfoResultType.ServerNotReachable;
                default:
                    return ReleaseInfoResultType.Error;
            }
        }
    }
}
