using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Common.Cloud.Provider;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Results;
using Xunit;

namespace Alrinia.Tests.Cloud
{
    public class CoralinkServiceTests
    {
        [Fact]
        public async Task UploadSnapshots_SendsEachFileIntoTheGroup_AndReportsEachResultInOrder()
        {
            string first = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".snap");
            string second = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".snap");
            File.WriteAllText(first, "FIRST");
            File.WriteAllText(second, "SECOND");
            try
            {
                // The first upload is accepted, the second is a snapshot the cloud already holds.
                using var server = new CloudTestServer(r => r.Body.Contains("FIRST")
                    ? (200, "{\"deviceId\":\"d1\",\"serialNumber\":\"SN1\"}")
                    : (409, "{}"));
                CloudProviderFactory.BASE_URL_TEST = server.BaseUrl;
                var user = new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new AzureB2CConfigCloud("cid", "api://x"));
                var service = new CoralinkService(user, useTestUrl: true);
                var reported = new List<CloudResultUploadSnapshot>();

                var results = await service.UploadSnapshotsAsync(new[] { first, second }, (_, r) => reported.Add(r), "grp");

                Assert.Equal(new[] { ECloudResult.OK, ECloudResult.SnapshotAlreadyExists }, reported.Select(x => x.Result));
                Assert.Equal(new[] { first, second }, reported.Select(x => x.FilePath));
                Assert.Equal("d1", reported[0].DeviceId);
                Assert.Equal(reported, results);
                Assert.Equal(2, server.Requests.Count);
                Assert.All(server.Requests, x => Assert.Contains("groupIdToAddTo=grp", x.PathAndQuery));
            }
            finally
            {
                File.Delete(first);
                File.Delete(second);
            }
        }

        /// <summary>A device as the cloud lists it (its file and KPI lists are always sent).</summary>
        private static string Device(string id, string serialNumber) =>
            "{\"id\":\"" + id + "\",\"serialNumber\":\"" + serialNumber + "\",\"kpiList\":[],\"snapshotFiles\":[],\"mediaFiles\":[]}";

        private static CoralinkService Service(CloudTestServer server)
        {
            CloudProviderFactory.BASE_URL_TEST = server.BaseUrl;
            return new CoralinkService(new Alrinia.Client.Modules.Cloud.Common.Logic.User.Models.CloudUser(new AzureB2CConfigCloud("cid", "api://x")), useTestUrl: true);
        }

        [Fact]
        public async Task DeleteDevices_ReportsEachRefusedDeviceAndTheCount_ResultIsTheFirstFailure()
        {
            using var server = new CloudTestServer(r => r.Method == "GET"
                ? (200, "[" + Device("d1", "SN1") + "," + Device("d2", "SN2") + "]")
                : (r.PathAndQuery.EndsWith("/d1") ? 500 : 204, null));
            var messages = new List<Tuple<MessageType, string>>();

            var result = await Service(server).DeleteDevicesAsync((_, m) => messages.Add(m));

            Assert.True(result.HasError);
            Assert.Equal(new[] { MessageType.Warning, MessageType.Info }, messages.Select(x => x.Item1));
            Assert.StartsWith("The device SN1 could not be deleted", messages[0].Item2);
            Assert.Equal("1 device(s) deleted from the cloud.", messages[1].Item2);
            Assert.Equal(new[] { "DELETE", "DELETE" }, server.Requests.Skip(1).Select(x => x.Method));
        }

        [Fact]
        public async Task DeleteDevices_DeviceListUnreadable_ReportsAnErrorAndDeletesNothing()
        {
            using var server = new CloudTestServer(_ => (500, "{}"));
            var messages = new List<Tuple<MessageType, string>>();

            var result = await Service(server).DeleteDevicesAsync((_, m) => messages.Add(m));

            Assert.True(result.HasError);
            Assert.Equal(MessageType.Error, messages.Single().Item1);
            Assert.Single(server.Requests);
        }

        [Fact]
        public async Task ServiceRequest_UploadsAttachmentsToTheCaseUnderTheFirstDevice_ListsThoseThatFailed()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sc_" + Guid.NewGuid().ToString("N"))).FullName;
            var accepted = new FileInfo(Path.Combine(dir, "photo.jpg"));
            var refused = new FileInfo(Path.Combine(dir, "log.txt"));
            var missing = new FileInfo(Path.Combine(dir, "gone.txt"));
            File.WriteAllText(accepted.FullName, "JPG");
            File.WriteAllText(refused.FullName, "LOG");
            try
            {
                using var server = new CloudTestServer(r =>
                    r.PathAndQuery.StartsWith("/v2/service-cases") ? (200, "case1")
                    : r.Method == "GET" ? (200, "[" + Device("d1", "SN1") + "]")
                    : r.PathAndQuery.Contains("log.txt") ? (500, "{}")
                    : (200, "{}"));

                var result = await Service(server).CreateServiceCaseAsync(
                    new ServiceCaseParam { CaseTitle = "Leak", SerialNumbers = new List<string> { "SN1", "SN2" } },
                    new List<FileInfo> { accepted, missing, refused });

                Assert.Equal(ECloudResult.OK, result.Result);
                Assert.Equal("case1", result.Id);
                Assert.Equal(new[] { missing, refused }, result.ErrorFiles);
                Assert.Contains(server.Requests, x => x.PathAndQuery.StartsWith("/v2/devices?serialno=SN1"));
                Assert.Contains(server.Requests, x => x.PathAndQuery.StartsWith("/v2/devices/d1/service-cases/case1/files?fileName=photo.jpg") && x.Body.Contains("JPG"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public async Task ServiceRequest_CaseRefused_UploadsNothing_ResultNamesTheInvalidSerialNumbers()
        {
            using var server = new CloudTestServer(_ => (400, "{\"invalidSerialNumbers\":[\"SN9\"]}"));

            var result = await Service(server).CreateServiceCaseAsync(
                new ServiceCaseParam { CaseTitle = "Leak", SerialNumbers = new List<string> { "SN9" } },
                new List<FileInfo> { new FileInfo(Path.Combine(Path.GetTempPath(), "attachment.txt")) });

            Assert.True(result.HasError);
            Assert.Equal(new[] { "SN9" }, result.InvalidSerialNumbers);
            Assert.Null(result.ErrorFiles);
            Assert.Single(server.Requests);
        }
    }
}
