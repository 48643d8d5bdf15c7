using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider
{
    /// <summary>
    /// Base of every release info provider: holds the token getter and builds the authorised
    /// HttpClient each call uses.
    /// </summary>
    public abstract class ReleaseInfoProvider
    {
        /// <summary>
        /// Called for each HttpClient, so every request carries a fresh bearer token.
        /// </summary>
        public Func<Task<string>> GetToken { get; }

        /// <summary>
        /// Base URL of the release info server.
        /// </summary>
        public abstract string BaseUrl { get; }

        /// <summary>
        /// Timeout in milli seconds used when a call gives none.
        /// </summary>
        protected abstract int DefaultTimeoutInMilliSeconds { get; }

        protected ReleaseInfoProvider(Func<Task<string>> getToken)
        {
            GetToken = getToken;
        }

        public abstract Task<ReleaseInfoResultVersionOverview> GetVersionsOverviewAsync(string productClientTag, string languageType, CancellationToken ct);

        public abstract Task<ReleaseInfoResultVersion> GetVersionAsync(string productClientTag, string versionName, string languageType, CancellationToken ct);

        public abstract Task<ReleaseInfoResultNotes> GetNotesAsync(int? versionId, string language, CancellationToken ct);

        public abstract Task<ReleaseInfoResult> UploadArtefactAsync(int versionId, string artefactFilePath, CancellationToken ct);

        public abstract Task<ReleaseInfoResult> UploadArtefactAsync(int versionId, string artefactFileName, Stream artefactStream, CancellationToken ct);

        public abstract Task<ReleaseInfoResult> DeleteArtefactAsync(int versionId, CancellationToken ct);

        public abstract Task<ReleaseInfoResultArtefact> DownloadArtefactAsync(int versionId, string versionName, CancellationToken ct);

        /// <summary>
        /// Creates an HttpClient with the bearer token and the given timeout, or the default
        /// timeout when none is given.
        /// </summary>
        protected async Task<HttpClient> GetHttpClient(int? timeOutInMilliSeconds = null)
        {
            var httpClient = new HttpClient();
            var token = GetToken != null ? await GetToken() : null;
            if (!string.IsNullOrEmpty(token))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            httpClient.Timeout = TimeSpan.FromMilliseconds(timeOutInMilliSeconds ?? DefaultTimeoutInMilliSeconds);
            return httpClient;
        }
    }
}
