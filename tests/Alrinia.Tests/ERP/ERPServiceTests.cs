using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.Results;
using Xunit;

namespace Alrinia.Tests.ERP
{
    /// <summary>
    /// ERPService with its real SOAP clients against the test's own server (see ErpSoapServer).
    /// Runs in the collection of the other tests that set the process default proxy.
    /// </summary>
    [Collection("DefaultProxy")]
    public class ERPServiceTests : IDisposable
    {
        private readonly ErpSoapServer _server = ErpSoapServer.Instance;
        private readonly IWebProxy _oldProxy = HttpClient.DefaultProxy;

        public ERPServiceTests()
        {
            _server.Reset();
            HttpClient.DefaultProxy = _server.Proxy;
        }

        public void Dispose() => HttpClient.DefaultProxy = _oldProxy;

        /// <summary>V1 answers for order 123456789: home company 7, whose server is "ifax7".</summary>
        private void ReplyOrderV1()
        {
            _server.Reply("ISAM/ORD_GetOrderInfo", ErpSoapServer.SamServer,
                "<a:CompanyHome>7</a:CompanyHome><a:OrderNumber>123456789</a:OrderNumber>");
            _server.Reply("ISAM/SNR_CompanyCatalogRead", ErpSoapServer.DataObjects,
                "<a:CompanyDescriptionDO><a:IfaxServer>ifax1</a:IfaxServer><a:Number>1</a:Number></a:CompanyDescriptionDO>" +
                "<a:CompanyDescriptionDO><a:IfaxServer>ifax7</a:IfaxServer><a:Number>7</a:Number></a:CompanyDescriptionDO>");
            _server.Reply("ISAM/ORD_ERP_Order", ErpSoapServer.SamServer,
                "<a:HeaderFields><a:ORD_Char><a:N>PROJEKT</a:N><a:V>P-1</a:V></a:ORD_Char></a:HeaderFields>" +
                "<a:OrderNumber>123456789</a:OrderNumber><a:Positions>" +
                "<a:ORD_Position><a:Article>SGC 10.1 AC 01.2</a:Article><a:ArticleDescription>Actuator</a:ArticleDescription><a:PositionNumber>10</a:PositionNumber><a:Quantity>2.5</a:Quantity></a:ORD_Position>" +
                "<a:ORD_Position><a:Article>CWX-TR 100</a:Article><a:PositionNumber>20</a:PositionNumber><a:Quantity>1</a:Quantity></a:ORD_Position>" +
                "</a:Positions>");
        }

        [Fact]
        public async Task ReadOrderAsync_FallsBackToV1_AndReadsOrderFromHomeServer()
        {
            ReplyOrderV1(); // V2 actions stay unanswered (HTTP 404), so V2 is skipped.

            ERPResultOrder result = await new ERPService().ReadOrderAsync("123456789");

            Assert.Equal(ERPError.OK, result.Error);
            Assert.True(result.FromOrder);
            Assert.Equal("123456789", result.Order.OrderNumber);
            // The Tigron control position is moved to the front.
            Assert.Equal(new[] { "20", "10" }, result.Order.Positions.Select(p => p.PositionNumber));
            ERPOrderPosition actuator = result.Order.Positions[1];
            Assert.Equal(("SGC 10.1 AC 01.2", "Actuator", 2), (actuator.ArticleName, actuator.ArticleDescription, actuator.Quantity));
            Assert.True(actuator.IsConfigurable);
            Assert.Equal("P-1", result.Order.HeaderFields.Single(h => h.Key == "PROJEKT").Value);
            Assert.StartsWith("http://tempuri.org/ISAMsphere/", _server.Requests.First().action); // V2 is asked first
            Assert.Contains("ifax7", _server.Requests.Single(r => r.action == "http://tempuri.org/ISAM/ORD_ERP_Order").body);
        }

        [Fact]
        public async Task ReadOrderAsync_BySerialNumber_SendsTrimmedSerialAndLoadsItsOrder()
        {
            ReplyOrderV1();
            _server.Reply("ISAM/SNR_SerialsReadSingle", ErpSoapServer.DataObjects,
                "<a:OrderNumber>123456789</a:OrderNumber><a:SerialNumber>12345-67890</a:SerialNumber>");

            ERPResultOrder result = await new ERPService(ERPWebServiceVersion.V1).ReadOrderAsync("12345-67890 extra");

            Assert.Equal(ERPError.OK, result.Error);
            Assert.False(result.FromOrder);
            Assert.Equal("123456789", result.Order.OrderNumber);
            string request = _server.Requests.Single(r => r.action.EndsWith("/SNR_SerialsReadSingle")).body;
            Assert.Contains(">12345-67890<", request);
        }

        [Fact]
        public async Task ReadOrderAsync_NoProviderReachable_ReportsNotFound()
        {
            ERPResultOrder result = await new ERPService().ReadOrderAsync("123456789");

            Assert.Equal(ERPError.SerialOrOrderNotFound, result.Error);
            Assert.Null(result.Order);
        }

        [Fact]
        public async Task GetActionsAsync_V1_LeavesOutActionsAllowedNowhere()
        {
            _server.Reply("ISAM/SNR_AktionDefinitionRead", ErpSoapServer.DataObjects,
                "<a:ActionDescriptionDO><a:ActionDescription>Repair</a:ActionDescription><a:ActionNumber>3</a:ActionNumber><a:AllowedForProduction>false</a:AllowedForProduction><a:AllowedForService>true</a:AllowedForService></a:ActionDescriptionDO>" +
                "<a:ActionDescriptionDO><a:ActionDescription>Retired</a:ActionDescription><a:ActionNumber>4</a:ActionNumber><a:AllowedForProduction>false</a:AllowedForProduction><a:AllowedForService>false</a:AllowedForService></a:ActionDescriptionDO>");

            ERPResultActions result = await new ERPService(ERPWebServiceVersion.V1).GetActionsAsync();

            Assert.Equal(ERPError.OK, result.Error);
            ERPAction action = Assert.Single(result.Actions);
            Assert.Equal(3, action.Number);
        }

        [Fact]
        public async Task GetCompaniesAsync_V2_ReadsCatalogIntoCompanyInfos()
        {
            _server.Reply("ISAMsphere/SNR_CompanyCatalogRead", ErpSoapServer.DataObjects,
                "<a:CompanyDescriptionDO><a:Name>Plant Seven</a:Name><a:Number>7</a:Number><a:ShortName>P7</a:ShortName></a:CompanyDescriptionDO>");

            ERPResultCompanyInfos result = await new ERPService(ERPWebServiceVersion.V2).GetCompaniesAsync();

            Assert.Equal(ERPError.OK, result.Error);
            ERPCompanyInfo company = Assert.Single(result.CompanyInfos);
            Assert.Equal((7, "Plant Seven", "P7"), (company.Id, company.Name, company.ShortName));
            Assert.Contains("erpsrv2.example", _server.Requests.Single().body);
        }

        [Theory]
        [InlineData(false, ERPError.RequestedUrlNotAvailable)] // HTTP 404: no endpoint
        [InlineData(true, ERPError.UnknownError)]              // SOAP fault from the service
        public async Task GetCompaniesAsync_V1_ServiceErrors(bool soapFault, ERPError expected)
        {
            if (soapFault)
                _server.ReplyFault("ISAM/SNR_CompanyCatalogRead", "catalog broken");

            ERPResultCompanyInfos result = await new ERPService(ERPWebServiceVersion.V1).GetCompaniesAsync();

            Assert.Equal(expected, result.Error);
            Assert.Null(result.CompanyInfos);
        }

        [Fact]
        public async Task WriteLifecycleEventAsync_V1_SendsServiceEntryWithErpIdValues()
        {
            _server.Reply("ISAM/SNR_ActionWrite", ErpSoapServer.DataObjects, "<a:ErrCode>1</a:ErrCode>");

            await new ERPService(ERPWebServiceVersion.V1).WriteLifecycleEventAsync("12345-67890", ERPActionType.ServiceIn,
                new Dictionary<uint, string> { [1760] = "4711" }, "42", 3, 7);

            string body = _server.Requests.Single().body;
            Assert.Contains("ServiceEingang", body);
            Assert.Matches("<[^>]*key[^>]*>a01760</[^>]*key>\\s*<[^>]*value[^>]*>4711<", body);
        }

        [Theory]
        [InlineData(ERPWebServiceVersion.V1, 0, ERPError.OK)]
        [InlineData(ERPWebServiceVersion.V1, 1, ERPError.UnknownError)]
        [InlineData(ERPWebServiceVersion.V2, 0, ERPError.OK)]
        [InlineData(ERPWebServiceVersion.V2, 1, ERPError.UnknownError)]
        public async Task WriteLifecycleEventAsync_SucceedsOnlyOnErrorCodeZero(ERPWebServiceVersion version, int errCode, ERPError expected)
        {
            _server.Reply(version == ERPWebServiceVersion.V1 ? "ISAM/SNR_ActionWrite" : "ISAMsphere/SNR_ActionWrite",
                ErpSoapServer.DataObjects, $"<a:ErrCode>{errCode}</a:ErrCode>");

            ERPResult result = await new ERPService(version).WriteLifecycleEventAsync("12345-67890", ERPActionType.ServiceIn,
                new Dictionary<uint, string> { [1760] = "4711" }, "42", 3, 7);

            Assert.Equal(expected, result.Error);
        }
    }
}
