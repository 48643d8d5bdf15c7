using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Services;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Network;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;
using Alrinia.Tests.DeviceWebData;
using Xunit;

namespace Alrinia.Tests.DeviceWebDataService
{
    using CloudUser = Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser;
    /// <summary>
    /// The app's device web data service with the version 2 provider against a server of the
    /// test's own on 127.0.0.1, which is both the sign-in token endpoint and the device data service.
    /// </summary>
    public class DeviceWebDataServiceTests : IDisposable
    {
        private sealed class LocalConfig : AzureB2CConfigCloud
        {
            public LocalConfig(string url) : base("cid", "api://x") { OAuthUrl = url; }
        }

        private sealed class Connectivity : IInternetConnectivityService
        {
            public bool Online { get; set; } = true;
            public bool GetIsOnline() => Online;
        }

        private readonly string _oldBaseUrl = DeviceWebDataClientBase.DefaultBaseUrl;
        private readonly string _tokenFile = Path.Combine(Path.GetTempPath(), "alrinia-dwd-" + Guid.NewGuid().ToString("N"), "token.json");
        private int _dataRequests;

        public void Dispose()
        {
            DeviceWebDataClientBase.DefaultBaseUrl = _oldBaseUrl;
            try { Directory.Delete(Path.GetDirectoryName(_tokenFile), true); } catch (IOException) { }
        }

        private static string B64(string json) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static readonly string Jwt = B64("{\"alg\":\"none\"}") + "." + B64("{\"extension_IsValidated\":\"true\",\"exp\":" +
            DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() + "}") + ".";

        /// <summary>Server answering the token request with a signed-in user and data requests with the given answer.</summary>
        private async Task<(LocalHttpServer Server, CloudUser User)> SignedIn(int status, string body)
        {
            var server = new LocalHttpServer(req =>
            {
                if (req.Url.AbsolutePath == "/token")
                    return Task.FromResult((200, "{\"access_token\":\"" + Jwt + "\",\"refresh_token\":\"r-1\"}"));
                _dataRequests++;
                return Task.FromResult((status, body));
            });
            DeviceWebDataClientBase.DefaultBaseUrl = server.BaseUrl + "/api/v2";
            var user = new CloudUser(new LocalConfig(server.BaseUrl + "/token"), new TokenService(_tokenFile));
            await user.LogInAsync("ada", "pw");
            Assert.True(user.IsAuthorized);
            return (server, user);
        }

        [Theory]
        [InlineData(200, "true", SerialNumberStates.Valid)]
        [InlineData(404, "no", SerialNumberStates.Invalid)]
        [InlineData(403, "denied", SerialNumberStates.Unauthorized)]
        [InlineData(500, "boom", SerialNumberStates.Invalid)]
        public async Task ValidateSerialNumber_AsksTheServiceWithTheUsersToken_AndMapsItsAnswer(int status, string body, SerialNumberStates expected)
        {
            var (server, user) = await SignedIn(status, body);
            using var _ = server;
            var checks = new SerialNumberCloudServices(new Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.DeviceWebDataService(user));
            SerialNumberStates? reported = null;
            checks.SerialNumberValidationFinished = s => reported = s;

            var sn = await checks.ValidateSerialNumber(new SerialNumber(" 12345-67890 "));

            Assert.Equal("/api/v2/CheckOrderNumber?number=12345-67890&type=serial", server.LastPathAndQuery);
            Assert.Equal("Bearer " + Jwt, server.LastAuthorization);
            Assert.Equal(expected, sn.State);
            Assert.Equal(expected, reported);
            Assert.False(checks.IsValidating);
        }

        [Fact]
        public async Task AvailableDocs_OrderNumberIsSentAsOrder_AndOfflineNeverReachesTheServer()
        {
            var (server, user) = await SignedIn(200, "{ \"no\": \"123456789\", \"documents\": [], \"positions\": [] }");
            using var _ = server;
            var connectivity = new Connectivity();
            var service = new Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.DeviceWebDataService(user, connectivity);

            var online = await service.GetAvailableDocsAsync("123456789", DeviceWebDataLanguageEnum.en_US);
            connectivity.Online = false;
            var offline = await service.GetAvailableDocsAsync("123456789", DeviceWebDataLanguageEnum.en_US);

            Assert.Equal(DeviceWebDataResultType.OK, online.ReadResultType);
            Assert.Equal("/api/v2/AvailableDocs?number=123456789&type=order&lang=en&version=1.4.2", server.LastPathAndQuery);
            Assert.Equal(DeviceWebDataResultType.ClientIsOffline, offline.ReadResultType);
            Assert.Equal(1, _dataRequests);
        }
    }
}
