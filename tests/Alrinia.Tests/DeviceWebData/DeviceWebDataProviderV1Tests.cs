using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider;
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.Results;
using Alrinia.Common.DeviceWebData.Provider.V1;
using Alrinia.Common.DeviceWebData.Provider.V2;
using Xunit;

namespace Alrinia.Tests.DeviceWebData
{
    /// <summary>
    /// Runs the version 1 provider unchanged: its requests go through WebRequest.Create, and the
    /// test registers a creator for the service's base address that sends them to a local server.
    /// </summary>
    public class DeviceWebDataProviderV1Tests
    {
        private const string ServiceBase = "https://devicedata.example/DeviceApp/api/";
        private static volatile string _target;

        private sealed class LoopbackCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) => WebRequest.Create(new Uri(_target + uri.PathAndQuery));
        }

        static DeviceWebDataProviderV1Tests()
        {
            WebRequest.RegisterPrefix(ServiceBase, new LoopbackCreator());
        }

        private static LocalHttpServer Serve(int status, string body, int delayMs = 0)
        {
            var server = new LocalHttpServer(async _ =>
            {
                if (delayMs > 0) await Task.Delay(delayMs);
                return (status, body);
            });
            _target = server.BaseUrl;
            return server;
        }

        private static DeviceWebDataProviderV1 Provider() => new DeviceWebDataProviderV1(() => Task.FromResult("tok-1"));

        private const string OrderJson = @"{
            ""No"": ""ORD-1"", ""Company"": ""ALRINIA"", ""isBSA"": true, ""BSAText"": ""bsa"",
            ""Documents"": [ { ""Title"": ""Manual"", ""DocType"": ""OperatingManual"", ""Languages"": [""de_DE"", ""en_US""],
                               ""Url"": ""Files/m.pdf"", ""Company"": ""WM"", ""FileSize"": 1234, ""FileSizeSpecified"": true } ],
            ""Positions"": [ { ""No"": ""10"", ""ArticleNo"": ""A 1"", ""SerialNumbers"": [""S1"", ""S2""],
                               ""Documents"": [ { ""Title"": ""Wiring"", ""DocType"": ""WiringDiagram"", ""Company"": ""SCB"" } ] } ],
            ""CustomerData"": { ""Customer"": { ""No"": ""C1"", ""City"": ""Town"" }, ""RefNo"": ""R9"" } }";

        [Fact]
        public async Task GetAvailableDocs_SendsQueryAndToken_AndMapsOrder()
        {
            using var server = Serve(200, OrderJson);

            var res = await Provider().GetAvailableDocsAsync("SN123", RequestNumberType.SerialNumber,
                DeviceWebDataLanguageEnum.de_DE, CancellationToken.None, 5000);

            Assert.Equal(DeviceWebDataResultType.OK, res.ReadResultType);
            Assert.Equal("/DeviceApp/api/AvailableDocs?number=SN123&type=serial&lang=de_DE&version=1.4.2", server.LastPathAndQuery);
            Assert.Equal("Bearer tok-1", server.LastAuthorization);
            var order = res.DeviceWebDataOrder;
            Assert.Equal("ORD-1", order.No);
            Assert.Equal(DeviceWebDataCompanyEnum.ALRINIA, order.Company);
            Assert.True(order.IsBSA);
            var doc = Assert.Single(order.Documents);
            Assert.Equal(DeviceWebDataDocumentTypeDocType.OperatingManual, doc.DocType);
            Assert.Equal(new[] { DeviceWebDataLanguageEnum.de_DE, DeviceWebDataLanguageEnum.en_US }, doc.Languages);
            Assert.Equal(1234, doc.FileSize);
            Assert.Equal(DeviceWebDataCompanyEnum.WM, doc.Company);
            var pos = Assert.Single(order.Positions);
            Assert.Equal(new[] { "S1", "S2" }, pos.SerialNumbers);
            Assert.Null(pos.Documents.Single().FileSize);
            Assert.Equal("Town", order.CustomerData.Customer.City);
            Assert.Null(order.CustomerData.DeliveryAddress);
        }

        [Theory]
        [InlineData(400, "", DeviceWebDataResultType.WrongParameter)]
        [InlineData(500, "", DeviceWebDataResultType.NoParameter)]
        [InlineData(404, "", DeviceWebDataResultType.Unknown)]
        [InlineData(401, "", DeviceWebDataResultType.Unauthorized)]
        [InlineData(200, "", DeviceWebDataResultType.Unknown)]
        [InlineData(200, "{\"No\": [1,2]}", DeviceWebDataResultType.Unknown)]
        public async Task GetAvailableDocs_MapsFailuresToResultStates(int status, string body, DeviceWebDataResultType expected)
        {
            using var server = Serve(status, body);

            var res = await Provider().GetAvailableDocsAsync("ORD-1", RequestNumberType.OrderNumber,
                DeviceWebDataLanguageEnum.en_US, CancellationToken.None, 5000);

            Assert.Equal(expected, res.ReadResultType);
            Assert.True(res.HasError);
            Assert.Null(res.DeviceWebDataOrder);
        }

        [Fact]
        public async Task GetAvailableDocs_SlowServer_GivesTimeout_AndEmptyNumberThrows()
        {
            using var server = Serve(200, OrderJson, delayMs: 3000);

            var res = await Provider().GetAvailableDocsAsync("ORD-1", RequestNumberType.OrderNumber,
                DeviceWebDataLanguageEnum.en_US, CancellationToken.None, 300);

            Assert.Equal(DeviceWebDataResultType.Timeout, res.ReadResultType);
            await Assert.ThrowsAsync<ArgumentNullException>(() => Provider().GetAvailableDocsAsync("",
                RequestNumberType.OrderNumber, DeviceWebDataLanguageEnum.en_US, CancellationToken.None, 300));
        }

        [Theory]
        [InlineData(200, "true", DeviceWebDataResultType.OK)]
        [InlineData(200, "false", DeviceWebDataResultType.NotFound)]
        [InlineData(200, "no", DeviceWebDataResultType.NotFound)]
        [InlineData(401, "", DeviceWebDataResultType.Unauthorized)]
        [InlineData(403, "", DeviceWebDataResultType.Unauthorized)]
        [InlineData(500, "", DeviceWebDataResultType.Unknown)]
        public async Task CheckNumber_ResultStates(int status, string body, DeviceWebDataResultType expected)
        {
            using var server = Serve(status, body);

            var res = await Provider().CheckNumberAsync("ORD-1", RequestNumberType.OrderNumber);

            Assert.Equal(expected, res);
            Assert.Equal("/DeviceApp/api/CheckOrderNumber?number=ORD-1&type=order", server.LastPathAndQuery);
        }

        [Theory]
        [InlineData(200, DeviceWebDataResultType.OK)]
        [InlineData(404, DeviceWebDataResultType.NotFound)]
        [InlineData(401, DeviceWebDataResultType.DownloadError)]
        [InlineData(500, DeviceWebDataResultType.DownloadError)]
        public async Task GetDocument_DownloadsBytes_OrReportsFailure(int status, DeviceWebDataResultType expected)
        {
            using var server = Serve(status, "%PDF-1.4 body");
            var doc = new DeviceWebDataDocumentType("t", null, null, null, null, "Files/m.pdf", null, null, null, null);

            var res = await Provider().GetDocumentForUrlAsync(doc, CancellationToken.None, 5000);

            Assert.Equal(expected, res.ReadResultType);
            Assert.Equal("/DeviceApp/api/Files/m.pdf", server.LastPathAndQuery);
            if (expected == DeviceWebDataResultType.OK)
                Assert.Equal("%PDF-1.4 body", Encoding.UTF8.GetString(res.DocumentAsByteArray));
            else
                Assert.Null(res.DocumentAsByteArray);
        }

        [Fact]
        public async Task GetDocument_AbsoluteUrlFromTheDocumentList_IsRequestedAsItIs()
        {
            using var server = Serve(200, "%PDF-1.4 body");
            var doc = new DeviceWebDataDocumentType("t", null, null, null, null, server.BaseUrl + "/Files/m.pdf", null, null, null, null);

            var res = await Provider().GetDocumentForUrlAsync(doc, CancellationToken.None, 5000);

            Assert.Equal(DeviceWebDataResultType.OK, res.ReadResultType);
            Assert.Equal("/Files/m.pdf", server.LastPathAndQuery);
        }

        [Fact]
        public void Factory_PicksProviderByVersion()
        {
            Assert.Null(DeviceWebDataProviderFactory.Create(WebServiceVersion.None, null));
            Assert.IsType<DeviceWebDataProviderV1>(DeviceWebDataProviderFactory.Create(WebServiceVersion.V1, null));
            Assert.IsType<DeviceWebDataProviderV2>(DeviceWebDataProviderFactory.Create(WebServiceVersion.V2, null));
            Assert.Throws<ArgumentOutOfRangeException>(() => DeviceWebDataProviderFactory.Create((WebServiceVersion)9, null));
        }

        [Theory]
        [InlineData(WebServiceVersion.V1)]
        [InlineData(WebServiceVersion.V2)]
        public async Task FailingTokenDelegate_GivesUnknown_NotAnException(WebServiceVersion version)
        {
            var provider = DeviceWebDataProviderFactory.Create(version, () => Task.FromException<string>(new InvalidOperationException("token service down")));

            Assert.Equal(DeviceWebDataResultType.Unknown, await provider.CheckNumberAsync("O1", RequestNumberType.OrderNumber, CancellationToken.None, 1000));
        }
    }
}
