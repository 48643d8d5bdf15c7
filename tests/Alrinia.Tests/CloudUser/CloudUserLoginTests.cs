using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Services;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Tests.Cloud;
using Xunit;

namespace Alrinia.Tests.CloudUser
{
    public class CloudUserLoginTests : IDisposable
    {
        /// <summary>The program's B2C settings with the token endpoint on the test's own server.</summary>
        private sealed class LocalConfig : AzureB2CConfigCloud
        {
            public LocalConfig(string url) : base("cid", "api://x") { OAuthUrl = url; }
        }

        private readonly string _tokenFile = Path.Combine(Path.GetTempPath(), "alrinia-token-" + Guid.NewGuid().ToString("N"), "token.json");

        private static string B64(string json) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        /// <summary>Hex rights claim with bit i (from 1, most significant first) set for each id.</summary>
        private static string Hex(params long[] ids)
        {
            var bits = new char[(ids.DefaultIfEmpty(1).Max() + 3) / 4 * 4];
            for (int i = 0; i < bits.Length; i++) bits[i] = ids.Contains(i + 1) ? '1' : '0';
            return string.Concat(Enumerable.Range(0, bits.Length / 4).Select(n => Convert.ToInt32(new string(bits, n * 4, 4), 2).ToString("X")));
        }

        private static string TokenAnswer(bool verified, params long[] rights)
        {
            long exp = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
            string jwt = B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"given_name\":\"Ada\",\"extension_IsValidated\":\"" +
                (verified ? "true" : "false") + "\",\"ALRINIA_UMS_USERRIGHTSCLAIM_1\":\"" + Hex(rights) + "\",\"exp\":" + exp + "}") + ".";
            return "{\"access_token\":\"" + jwt + "\",\"refresh_token\":\"r-1\"}";
        }

        [Fact]
        public async Task LogIn_PostsCredentials_SavesToken_AndReadsRightsFromIt()
        {
            using var server = new CloudTestServer(_ => (200, TokenAnswer(true, (long)EUserRight.FirmwareDownload, 56)));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));

            var result = await user.LogInAsync("ada", "pw");

            Assert.Equal(ECloudResult.Ok, result);
            Assert.True(user.IsAuthorized);
            Assert.Equal(new[] { EUserRight.FirmwareDownload }, user.UserRights);
            Assert.Equal(new[] { EUserRestriction.AST_HAS_ONLY_ACCESS_FROM_INTRANET }, user.UserRestrictions);
            Assert.Equal("Ada", user.UserData.GivenName);
            string body = server.Requests.Single().Body;
            Assert.Contains("username=ada", body);
            Assert.Contains("grant_type=password", body);
            Assert.Contains("client_id=cid", body);
            Assert.Equal("r-1", user.GetToken().RefreshToken);
        }

        [Fact]
        public async Task LogInWithSavedToken_UsesTheRefreshTokenGrant()
        {
            using var server = new CloudTestServer(_ => (200, TokenAnswer(true)));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));
            await user.LogInAsync("ada", "pw");
            var restarted = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));

            var result = await restarted.LogInWithToken();

            Assert.Equal(ECloudResult.Ok, result);
            Assert.Contains("grant_type=refresh_token", server.Requests.Last().Body);
            Assert.Contains("refresh_token=r-1", server.Requests.Last().Body);
            Assert.NotEqual(string.Empty, await restarted.GetAccessTokenAsync());
        }

        [Theory]
        [InlineData(400, ECloudResult.InvalidUsernameOrPassword)]
        [InlineData(500, ECloudResult.Broken)]
        public async Task FailedLogIn_LeavesTheUserLoggedOut_AndDropsTheSavedToken(int status, ECloudResult expected)
        {
            using var server = new CloudTestServer(_ => (status, "{}"));
            var tokens = new TokenService(_tokenFile);
            tokens.SaveToken(Encoding.UTF8.GetBytes("{\"access_token\":\"old\",\"refresh_token\":\"old\"}"));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), tokens);

            var result = await user.LogInAsync("ada", "wrong");

            Assert.Equal(expected, result);
            Assert.False(user.IsAuthenticated);
            Assert.Null(user.GetToken());
        }

        [Fact]
        public async Task CorruptSavedToken_GivesBrokenInsteadOfThrowing()
        {
            var tokens = new TokenService(_tokenFile);
            tokens.SaveToken(Encoding.UTF8.GetBytes("{\"access_token\":\"a"));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig("http://127.0.0.1:9/token"), tokens);

            Assert.Equal(ECloudResult.Broken, await user.LogInWithToken());
        }

        [Fact]
        public async Task ExpiredAccessToken_WithoutRefreshToken_LogsOut()
        {
            long exp = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds();
            string jwt = B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"extension_IsValidated\":\"true\",\"ALRINIA_UMS_USERRIGHTSCLAIM_1\":\"" +
                Hex() + "\",\"exp\":" + exp + "}") + ".";
            using var server = new CloudTestServer(_ => (200, "{\"access_token\":\"" + jwt + "\"}"));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));
            Assert.Equal(ECloudResult.Ok, await user.LogInAsync("ada", "pw"));

            Assert.Equal(string.Empty, await user.GetAccessTokenAsync());
            Assert.False(user.IsAuthenticated);
            Assert.Null(user.GetToken());
        }

        [Fact]
        public async Task UnverifiedEmail_IsAuthenticatedButNotAuthorized()
        {
            using var server = new CloudTestServer(_ => (200, TokenAnswer(false, (long)EUserRight.FirmwareDownload)));
            var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));

            var result = await user.LogInAsync("ada", "pw");

            Assert.Equal(ECloudResult.EmailNotVerified, result);
            Assert.True(user.IsAuthenticated);
            Assert.False(user.IsAuthorized);
            Assert.Null(user.UserRights);
        }

        public void Dispose()
        {
            try { Directory.Delete(Path.GetDirectoryName(_tokenFile), true); } catch (IOException) { }
        }
    }
}
