using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models
{
    /// <summary>
    /// A version listed by the server. It keeps the provider that read it, so its notes and
    /// artefact are fetched from the same server.
    /// </summary>
    public class ReleaseInfoVersion
    {
        private readonly ReleaseInfoProvider _provider;

        public string Language { get; }

        public int VersionId { get; }

        public string VersionName { get; }

        public bool HasArtefact { get; }

        public FirmwareDescriptionStatus State { get; }

        public string Description { get; }

        public DateTime? ReleasedOn { get; }

        public bool IsBlocked => State == FirmwareDescriptionStatus.Blocked;

        public ReleaseInfoVersion(ReleaseInfoProvider provider, string language, int versionId, string versionName, bool hasArtefact, FirmwareDescriptionStatus state, string description, DateTime? releasedOn)
        {
            _provider = provider;
            Language = language;
            VersionId = versionId;
            VersionName = versionName;
            HasArtefact = hasArtefact;
            State = state;
            Description = description;
            ReleasedOn = releasedOn;
        }

        /// <summary>
        /// Downloads the artefact of this version. A blocked version is only downloaded when
        /// allowBlockedVersions is set; otherwise the result is AccessFailed without a server call.
        /// </summary>
        public Task<ReleaseInfoResultArtefact> DownloadArtefactAsync(bool allowBlockedVersions, CancellationToken ct = default(CancellationToken))
        {
            if (IsBlocked && !allowBlockedVersions)
            {
                return Task.FromResult(new ReleaseInfoResultArtefact(ReleaseInfoResultType.AccessFailed, null, null));
            }

            return _provider.DownloadArtefactAsync(VersionId, VersionName, ct);
        }
    }
}
