using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// Release notes of a version (or of all versions).
    /// </summary>
    public class ReleaseInfoResultNotes : ReleaseInfoResult
    {
        public List<ReleaseInfoNote> Notes { get; }

        public ReleaseInfoResultNotes(ReleaseInfoResultType result, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
        }

        public ReleaseInfoResultNotes(ReleaseInfoResultType result, List<ReleaseInfoNote> notes, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
            Notes = notes;
        }
    }
}
