using System;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// One version of a product as the server describes it.
    /// </summary>
    public class ReleaseInfoResultVersion : ReleaseInfoResult
    {
        public ReleaseInfoVersion Version { get; }

        public ReleaseInfoResultVersion(ReleaseInfoResultType result, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
        }

        public ReleaseInfoResultVersion(ReleaseInfoResultType result, ReleaseInfoVersion version, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
            Version = version;
        }
    }
}
