using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.V2;
using Xunit;

namespace Alrinia.Tests.Cloud
{
    public class CloudProviderTests
    {
        private static Func<Task<string>> Token(string token) => () => Task.FromResult(token);

        [Fact]
        public async Task GetUserData_SendsBearerTokenAndMapsUser()
        {
            using var server = new CloudTestServer(_ => (200,
                "{\"id\":\"u1\",\"givenName\":\"Ada\",\"surname\":\"Lovelace\",\"email\":\"ada@example.org\",\"zipCode\":\"12345\"," +
                "\"userLimits\":{\"devicesLimitForUser\":25,\"adGroupId\":\"g7\"}}"));
            CloudProviderFactory.BASE_URL_TEST = server.BaseUrl;
            var provider = CloudProviderFactory.CreateUserProvider(Token("abc.def"), useTestUrl: true);

            var result = await provider.GetUserDataAsync(CancellationToken.None);

            Assert.Equal(ECloudResult.OK, result.Result);
            Assert.Equal("Ada", result.UserData.GivenName);
            Assert.Equal("12345", result.UserData.ZipCode);
            Assert.Equal(25, result.UserData.UserLimits.DevicesLimitForUser);
            Assert.Equal("g7", result.UserData.UserLimits.AdGroupId);
            var request = Assert.Single(server.Requests);
            Assert.Equal("Bearer abc.def", request.Authorization);
            Assert.Equal("/v2/users/me", request.PathAndQuery);
        }

        [Fact]
        public async Task DeleteUserAccount_SendsTheFetchedDeleteToken()
        {
            using var server = new CloudTestServer(r => r.Method == "GET" ? (200, "{\"deleteToken\":\"t-42\"}") : (204, null));
            var provider = new CloudProviderV2User(Token("x"), server.BaseUrl);

            var result = await provider.DeleteUserAccountAsync(CancellationToken.None);

            Assert.True(result.IsOK);
            Assert.Equal("DELETE", server.Requests.Last().Method);
            Assert.Contains("delete_token=t-42", server.Requests.Last().PathAndQuery);
        }

        [Theory]
        [InlineData(403, "", ECloudResult.UserAlreadyExists)]
        [InlineData(412, "", ECloudResult.PasswordDoesntMatchSpecifications)]
        [InlineData(500, "", ECloudResult.InternalServerError)]
        public async Task RegisterUser_MapsErrorStatus(int status, string body, ECloudResult expected)
        {
            using var server = new CloudTestServer(_ => (status, body));
            var provider = new CloudProviderV2User(null, server.BaseUrl);

            var result = await provider.RegisterUserAsync(new CloudUserData { Email = "a@b.c", NewPassword = "pw" });

            Assert.Equal(expected, result.Result);
            Assert.IsType<ApiException>(result.Exception);
            Assert.Contains("\"mailAddress\":\"a@b.c\"", server.Requests.Single().Body);
        }

        [Theory]
        [InlineData("Wrong password", ECloudResult.PreviousEnteredPasswordIsNotCorrect)]
        [InlineData("Password fails complexity rules", ECloudResult.PasswordDoesntMatchSpecifications)]
        [InlineData("Something else", ECloudResult.BadRequest)]
        public async Task ChangePassword_TellsBadRequestsApartByServerText(string serverText, ECloudResult expected)
        {
            using var server = new CloudTestServer(_ => (400, serverText));
            var provider = new CloudProviderV2User(Token("x"), server.BaseUrl);

            var result = await provider.ChangeUserPasswordAsync("old", "new");

            Assert.Equal(expected, result.Result);
        }

        [Fact]
        public async Task GetDevices_FiltersBySerialAndMapsDevices()
        {
            using var server = new CloudTestServer(_ => (200,
                "[{\"id\":\"d1\",\"serialNumber\":\"SN1\",\"isAlriniaDevice\":true,\"kpiList\":[{\"name\":\"k\",\"value\":1.5}]," +
                "\"snapshotFiles\":[],\"mediaFiles\":[{\"id\":\"m1\",\"name\":\"a.jpg\",\"fileType\":\"image\"}]}]"));
            var provider = new CloudProviderV2Device(Token("x"), server.BaseUrl);

            var result = await provider.GetDevicesAsync("SN 1");

            Assert.True(result.IsOK);
            var device = Assert.Single(result.Devices);
            Assert.Equal("SN1", device.SerialNumber);
            Assert.True(device.IsAlriniaDevice);
            Assert.False(device.IsLiveDataDevice);
            Assert.Equal(1.5, device.KpiList.Single().Value);
            Assert.Equal("a.jpg", device.MediaFiles.Single().Name);
            Assert.Equal("/v2/devices?serialno=SN%201", server.Requests.Single().PathAndQuery);
        }

        [Theory]
        [InlineData(401, ECloudResult.UserIsNotAuthenticated)]
        [InlineData(403, ECloudResult.UserIsNotAuthorized)]
        [InlineData(404, ECloudResult.NotFound)]
        [InlineData(409, ECloudResult.Conflict)]
        [InlineData(418, ECloudResult.UnknownStatusCode)]
        public async Task HttpErrorAnswer_BecomesErrorResult(int status, ECloudResult expected)
        {
            using var server = new CloudTestServer(_ => (status, "{}"));
            var provider = new CloudProviderV2Device(Token("x"), server.BaseUrl);

            var result = await provider.GetDeviceAsync("d1");

            Assert.Equal(expected, result.Result);
            Assert.Null(result.Device);
            Assert.Equal(status, ((ApiException)result.Exception).StatusCode);
        }

        [Fact]
        public async Task NoServer_BecomesUnknownError()
        {
            string baseUrl;
            using (var server = new CloudTestServer(_ => (200, "{}")))
                baseUrl = server.BaseUrl;
            var provider = new CloudProviderV2Device(Token("x"), baseUrl);

            var result = await provider.DeleteDeviceAsync("d1");

            Assert.Equal(ECloudResult.UnknownError, result.Result);
            Assert.NotNull(result.Exception);
        }

        [Theory]
        [InlineData(200, ECloudResult.OK)]
        [InlineData(406, ECloudResult.FileExtensionNotMatchingContent)]
        [InlineData(409, ECloudResult.SnapshotAlreadyExists)]
        public async Task UploadSnapshot_SendsFileAndMapsAnswer(int status, ECloudResult expected)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".snap");
            File.WriteAllText(path, "SNAPSHOT-CONTENT");
            try
            {
                using var server = new CloudTestServer(_ => (status, "{\"deviceId\":\"d9\",\"serialNumber\":\"SN9\"}"));
                var provider = new CloudProviderV2Device(Token("x"), server.BaseUrl);

                var result = await provider.UploadSnapshotAsync(path, "grp");

                Assert.Equal(expected, result.Result);
                Assert.Equal(path, result.FilePath);
                Assert.Equal(status == 200 ? "d9" : string.Empty, result.DeviceId);
                var request = server.Requests.Single();
                Assert.StartsWith("multipart/form-data", request.ContentType);
                Assert.Contains("SNAPSHOT-CONTENT", request.Body);
                Assert.Contains("groupIdToAddTo=grp", request.PathAndQuery);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public async Task AddServiceCase_ReturnsIdFromPlainTextAnswer()
        {
            using var server = new CloudTestServer(_ => (200, "case-17"));
            var provider = new CloudProviderV2ServiceCase(Token("x"), server.BaseUrl);

            var result = await provider.PostAddServiceCaseAsync(new ServiceCaseParam { CaseTitle = "t", Type = ServiceCaseType.REPAIR });

            Assert.True(result.IsOK);
            Assert.Equal("case-17", result.Id);
            Assert.Equal(FileResponseCodeCode.Ok, result.FileResponseCode);
            Assert.Contains("\"caseTitle\":\"t\"", server.Requests.Single().Body);
            Assert.Contains("returnID=true&responseCode=true", server.Requests.Single().PathAndQuery);
        }

        [Fact]
        public async Task AddServiceCase_BadRequestListsInvalidSerialNumbers()
        {
            using var server = new CloudTestServer(_ => (400, "{\"invalidSerialNumbers\":[\"SN1\",\"SN2\"]}"));
            var provider = new CloudProviderV2ServiceCase(Token("x"), server.BaseUrl);

            var result = await provider.PostAddServiceCaseAsync(new ServiceCaseParam());

            Assert.Equal(ECloudResult.BadRequest, result.Result);
            Assert.Equal(new[] { "SN1", "SN2" }, result.InvalidSerialNumbers);
            Assert.Contains("SN2", result.ServerErrors.Single());
        }

        [Fact]
        public async Task AddServiceCase_ForbiddenCarriesServerResponseCode()
        {
            using var server = new CloudTestServer(_ => (403, "{\"responseCode\":{\"code\":\"Ok\"}}"));
            var provider = new CloudProviderV2ServiceCase(Token("x"), server.BaseUrl);

            var result = await provider.PostAddServiceCaseAsync(new ServiceCaseParam());

            Assert.Equal(ECloudResult.UserIsNotAuthorized, result.Result);
            Assert.Equal(FileResponseCodeCode.Ok, result.FileResponseCode);
            Assert.IsType<ApiException<ServiceCaseResponse>>(result.Exception);
        }

        [Theory]
        [InlineData(200, ECloudResult.OK, true)]
        [InlineData(404, ECloudResult.OK, false)]
        [InlineData(500, ECloudResult.InternalServerError, false)]
        public async Task CheckIntervalExists_ReadsStatus(int status, ECloudResult expected, bool exists)
        {
            using var server = new CloudTestServer(_ => (status, null));
            var provider = new CloudProviderV2Maintenance(Token("x"), server.BaseUrl);

            var result = await provider.CheckIntervalExistsAsync("SN/1");

            Assert.Equal(expected, result.Result);
            Assert.Equal(exists, result.Exists);
            Assert.Equal("/v2/maintenance/SN%2F1/exists", server.Requests.Single().PathAndQuery);
        }

        [Theory]
        [InlineData("Created", ECloudResult.OK)]
        [InlineData("Invalid", ECloudResult.SnapshotInvalid)]
        public async Task CreateIntervalFromSnapshot_MapsResponseCode(string code, ECloudResult expected)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".snap");
            File.WriteAllText(path, "S");
            try
            {
                using var server = new CloudTestServer(_ => (200, "{\"code\":\"" + code + "\",\"maintenanceInterval\":{}}"));
                var provider = new CloudProviderV2Maintenance(Token("x"), server.BaseUrl);

                var result = await provider.CreateIntervalAsync(new MaintenanceSnapshotCreationModel { MaintenanceParameterSnapshot = new MaintenanceParameterSnapshot { FileName = "f.snap" } }, path);

                Assert.Equal(expected, result.Result);
                Assert.NotNull(result.MaintenanceInterval);
                Assert.Contains("filename=f.snap", server.Requests.Single().Body);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public async Task AddNote_PostsMessageAndMapsNote()
        {
            using var server = new CloudTestServer(_ => (200, "{\"id\":\"n1\",\"message\":\"hello\",\"deviceId\":\"d1\",\"isNew\":true}"));
            var provider = new CloudProviderV2Device(Token("x"), server.BaseUrl);

            var result = await provider.AddNoteToDeviceAsync("d1", "hello");

            Assert.True(result.IsOK);
            Assert.Equal("hello", result.Note.Message);
            Assert.Equal(true, result.Note.IsNew);
            var request = server.Requests.Single();
            Assert.Equal("/v2/devices/d1/notes", request.PathAndQuery);
            Assert.Equal("{\"content\":\"hello\"}", request.Body);
        }
    }
}
