using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Tests.Cloud;
using Xunit;

namespace Alrinia.Tests.ReleaseInfo
{
    public class ReleaseInfoASTProviderTests
    {
        /// <summary>The program's provider, pointed at the test's own server through BaseUrl.</summary>
        private sealed class LocalProvider : ReleaseInfoASTProviderV1
        {
            private readonly string _url;
            private readonly int _timeout;

            public LocalProvider(string url, int timeout = 60000) : base(() => Task.FromResult("tok-1"))
            {
                _url = url;
                _timeout = timeout;
            }

            public override string BaseUrl => _url;
            protected override int DefaultTimeoutInMilliSeconds => _timeout;
        }

        private const string Versions =
            "{\"productClientTag\":\"AC2\",\"versions\":[" +
            "{\"versionId\":7,\"versionName\":\"3.0.1.113\",\"hasArtefact\":true,\"state\":\"Blocked\",\"releasedOn\":\"2024-01-31T10:00:00+00:00\"}," +
            "{\"versionId\":8,\"versionName\":\"3.0.2.5\",\"hasArtefact\":true,\"state\":2}]}";

        [Fact]
        public async Task VersionsOverview_SendsTokenTagAndLanguage_AndMapsVersions()
        {
            using var server = new CloudTestServer(_ => (200, Versions));

            var result = await new LocalProvider(server.BaseUrl).GetVersionsOverviewAsync("AC2", "en-us", CancellationToken.None);

            Assert.Equal(ReleaseInfoResultType.Success, result.Result);
            Assert.Equal(new[] { "3.0.1.113", "3.0.2.5" }, result.Versions.Select(v => v.VersionName));
            Assert.True(result.Versions[0].IsBlocked);
            Assert.Equal(FirmwareDescriptionStatus.ReleaseForProduction, result.Versions[1].State);
            Assert.Equal(new DateTimeOffset(2024, 1, 31, 10, 0, 0, TimeSpan.Zero).LocalDateTime, result.Versions[0].ReleasedOn);
            var request = Assert.Single(server.Requests);
            Assert.Equal("Bearer tok-1", request.Authorization);
            Assert.Contains("/AC2/", request.PathAndQuery);
            Assert.Contains("language=en-us", request.PathAndQuery);
        }

        [Fact]
        public async Task BlockedVersion_IsDownloadedOnlyWhenAllowed()
        {
            using var server = new CloudTestServer(r => r.PathAndQuery.Contains("artefact") ? (200, "FW-BYTES") : (200, Versions));
            var blocked = (await new LocalProvider(server.BaseUrl).GetVersionsOverviewAsync("AC2", "en-us", CancellationToken.None)).Versions[0];

            var refused = await blocked.DownloadArtefactAsync(false);
            var allowed = await blocked.DownloadArtefactAsync(true);

            Assert.Equal(ReleaseInfoResultType.AccessFailed, refused.Result);
            Assert.Equal(ReleaseInfoResultType.Success, allowed.Result);
            Assert.Equal("FW-BYTES", Encoding.UTF8.GetString(allowed.ReleaseInfoArtefact.Artefact));
            Assert.Equal("3.0.1.113", allowed.ReleaseInfoArtefact.VersionName);
            Assert.Equal(2, server.Requests.Count);
            Assert.EndsWith("/versions/7/artefact", server.Requests.Last().PathAndQuery);
        }

        [Theory]
        [InlineData(401, ReleaseInfoResultType.AuthenticationFailed)]
        [InlineData(403, ReleaseInfoResultType.AccessFailed)]
        [InlineData(404, ReleaseInfoResultType.ProductVariantNotSupported)]
        [InlineData(500, ReleaseInfoResultType.Exception)]
        public async Task HttpErrors_AreMappedWithTheirStatus(int status, ReleaseInfoResultType expected)
        {
            using var server = new CloudTestServer(_ => (status, "no"));

            var result = await new LocalProvider(server.BaseUrl).GetVersionAsync("AC2", "3.0.1.113", "en-us", CancellationToken.None);

            Assert.Equal(expected, result.Result);
            Assert.Equal(status, result.HttpStatusCode);
            Assert.Null(result.Version);
        }

        [Fact]
        public async Task SlowServer_GivesServerTimeout()
        {
            using var server = new CloudTestServer(_ => { Thread.Sleep(1500); return (200, Versions); });

            var result = await new LocalProvider(server.BaseUrl, timeout: 200).GetVersionsOverviewAsync("AC2", "en-us", CancellationToken.None);

            Assert.Equal(ReleaseInfoResultType.ServerTimeout, result.Result);
            Assert.Null(result.HttpStatusCode);
        }
    }
}
