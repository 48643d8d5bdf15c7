using System;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results
{
    /// <summary>
    /// A downloaded version artefact.
    /// </summary>
    public class ReleaseInfoResultArtefact : ReleaseInfoResult
    {
        public ReleaseInfoArtefact ReleaseInfoArtefact { get; }

        public ReleaseInfoResultArtefact(ReleaseInfoResultType result, ReleaseInfoArtefact releaseInfoArtefact)
            : base(result)
        {
            ReleaseInfoArtefact = releaseInfoArtefact;
        }

        public ReleaseInfoResultArtefact(ReleaseInfoResultType result, int? httpStatusCode, Exception exception)
            : base(result, httpStatusCode, exception)
        {
        }
    }
}
