using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.DeviceWebData.Provider.V2;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;
using Alrinia.Common.DeviceWebData.Provider.V2.Extensions;
using Xunit;

namespace Alrinia.Tests.DeviceWebData
{
    /// <summary>
    /// The version 2 service clients against a local server, at the BaseUrl they are given.
    /// </summary>
    public class DeviceWebDataV2ClientTests
    {
        [Fact]
        public async Task AvailableDocs_SendsEscapedQuery_AndMapsServiceEnums()
        {
            const string json = @"{ ""no"": ""O1"", ""company"": ""HASELHOFER"",
                ""documents"": [ { ""title"": ""3D"", ""docType"": ""3DPDF"", ""languages"": [""de_DE"", ""mk_MK""],
                                   ""fileKey"": ""k-1"", ""fileSize"": 77 } ],
                ""positions"": [ { ""no"": ""1"", ""serialNumbers"": [""S9""], ""documents"": [] } ] }";
            using var server = new LocalHttpServer(_ => Task.FromResult((200, json)));
            using var http = new HttpClient();
            var client = new AvailableDocsClient(http) { BaseUrl = server.BaseUrl };

            var order = (await client.GetAvailableDocsAsync("A B&1", "order", "de", "1.4.2", CancellationToken.None)).Map();

            Assert.Equal("/AvailableDocs?number=A%20B%261&type=order&lang=de&version=1.4.2", server.LastPathAndQuery);
            Assert.Equal(DeviceWebDataCompanyEnum.HASELHOFER, order.Company);
            Assert.False(order.IsBSA);
            Assert.Null(order.CustomerData);
            var doc = Assert.Single(order.Documents);
            Assert.Equal(DeviceWebDataDocumentTypeDocType._3DPDF, doc.DocType);
            Assert.Equal(new[] { DeviceWebDataLanguageEnum.de_DE, DeviceWebDataLanguageEnum.mk_MK }, doc.Languages);
            Assert.Equal("k-1", doc.FileKey);
            Assert.Null(doc.Company);
            Assert.Equal(new[] { "S9" }, Assert.Single(order.Positions).SerialNumbers);
        }

        [Theory]
        [InlineData(403, "denied", 403)]
        [InlineData(200, "not json", 200)]
        public async Task Client_ThrowsApiException_OnBadStatusOrBody(int status, string body, int expectedStatus)
        {
            using var server = new LocalHttpServer(_ => Task.FromResult((status, body)));
            using var http = new HttpClient();
            var client = new SerialInfoClient(http) { BaseUrl = server.BaseUrl };

            var ex = await Assert.ThrowsAsync<ApiException>(() => client.GetSerialInfoAsync("S1", CancellationToken.None));

            Assert.Equal(expectedStatus, ex.StatusCode);
            Assert.Equal(body, ex.Response);
        }

        [Fact]
        public async Task File_DecodesBase64Contents_AndCrmCasePostsJson()
        {
            var payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("PDFDATA"));
            using var server = new LocalHttpServer(r => Task.FromResult((200,
                r.HttpMethod == "POST" ? "\"CASE-5\"" : "{\"fileContents\":\"" + payload + "\"}")));
            using var http = new HttpClient();

            var file = await new FileClient(http) { BaseUrl = server.BaseUrl }.GetFileAsync("k 1", CancellationToken.None);
            Assert.Equal("/File?fileKey=k%201", server.LastPathAndQuery);
            Assert.Equal("PDFDATA", Encoding.UTF8.GetString(file.FileContents));

            var id = await new CrmOpenCaseClient(http) { BaseUrl = server.BaseUrl }
                .PostCrmOpenCaseAsync(new AddCrmCase { Title = "Leak", Serials = new[] { "S1" } }, CancellationToken.None);
            Assert.Equal("CASE-5", id);
            Assert.Contains("\"serials\":[\"S1\"]", server.LastBody);
        }
    }

    [CollectionDefinition("DefaultProxy", DisableParallelization = true)]
    public class DefaultProxyCollection { }

    /// <summary>
    /// The version 2 provider itself: its HttpClient takes the process default proxy, which the
    /// test points at a local listener that accepts the connection and never answers, so the
    /// provider's timeout and cancellation rules run without any traffic leaving the machine.
    /// </summary>
    [Collection("DefaultProxy")]
    public class DeviceWebDataProviderV2Tests
    {
        [Theory]
        [InlineData(false, DeviceWebDataResultType.Timeout)]
        [InlineData(true, DeviceWebDataResultType.Canceled)]
        public async Task SilentService_GivesTimeout_OrCanceledWhenCallerCancels(bool cancelByCaller, DeviceWebDataResultType expected)
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var accepted = silent.AcceptTcpClientAsync();
            var oldProxy = HttpClient.DefaultProxy;
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}", true);
            try
            {
                var provider = new DeviceWebDataProviderV2(() => Task.FromResult("tok"));
                using var cts = new CancellationTokenSource();
                if (cancelByCaller) cts.CancelAfter(300);

                var res = await provider.GetAvailableDocsAsync("O1", RequestNumberType.OrderNumber,
                    DeviceWebDataLanguageEnum.en_US, cts.Token, cancelByCaller ? 20000 : 300);

                Assert.Equal(expected, res.ReadResultType);
                Assert.True(accepted.IsCompleted);
            }
            finally
            {
                HttpClient.DefaultProxy = oldProxy;
                silent.Stop();
            }
        }
    }
}
