using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Common.Cloud.Provider;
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
    }
}
