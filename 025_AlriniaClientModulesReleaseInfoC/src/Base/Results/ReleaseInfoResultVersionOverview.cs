using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// All versions the server lists for one product.
    /// </summary>
    public class ReleaseInfoResultVersionOverview : ReleaseInfoResult
    {
        public string ProductClientTag { get; }

        public List<ReleaseInfoVersion> Versions { get; }

        public ReleaseInfoResultVersionOverview(ReleaseInfoResultType result, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
        }

        public ReleaseInfoResultVersionOverview(ReleaseInfoResultType result, string productClientTag, List<ReleaseInfoVersion> versions, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
            ProductClientTag = productClientTag;
            Versions = versions;
        }
    }
}
