using System;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// Result of a release info call: the outcome, the HTTP status of a failed call (if any) and
    /// the exception that caused a failure (if any).
    /// </summary>
    public class ReleaseInfoResult
    {
        public ReleaseInfoResultType Result { get; }

        public int? HttpStatusCode { get; }

        public Exception Exception { get; }

        public ReleaseInfoResult(ReleaseInfoResultType result, int? httpStatusCode = null, Exception exception = null)
        {
            Result = result;
            HttpStatusCode = httpStatusCode;
            Exception = exception;
        }

        public override string ToString()
        {
            return HttpStatusCode.HasValue ? $"{Result} (HTTP {HttpStatusCode})" : Result.ToString();
        }
    }
}
