/*
 * Fetches order data from an ERP web service through a shared SAMClient and turns it into ERP
 * order models: header fields, per-position parameters, home and master company servers, and lists
 * of devices. The company catalog is read once per instance into _serverList and used to map
 * company numbers to server names. Looking up an order by number first tries its serial numbers
 * and, if that yields no devices, walks the order positions, which in turn calls GetOrderInfoAsync
 * and GetOrderInfoDetailsAsync. Order and position numbers arrive as strings and go through
 * int.Parse, so non-numeric input throws a FormatException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.SAM;
using Alrinia.Client.Modules.ERP.Common.Logic.Config;
using ERP = Alrinia.Client.Modules.ERP.Common.Logic.SAM;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete {
    public class OrderProviderV1 {
        /// <summary>
        /// Resolved once per instance, when the object is constructed, for the V1 web service
        /// version.
        /// </summary>
        private string ServerName { get; } = ServerSettings.ServerName(ERPWebServiceVersion.V1);

        /// <summary>
        /// Created on first access and then shared by every instance of the provider.
        /// </summary>
        private static SAMClient _samClient;
        private static SAMClient SamClient => _samClient ?? (_samClient = new SAMClient());

        /// <summary>
        /// Filled on the first call to GetOrderInfoDetailsAsync or GetOrderInfoAsync and never
        /// refreshed for the lifetime of the instance.
        /// </summary>
        private CompanyDescriptionDO[] _serverList;
        
        /// <summary>
        /// Type strings as they appear in position and serial records; GetArticleType maps them to
        /// ERPArticleType with a case-sensitive comparison.
        /// </summary>
        private const string ActuatorType = "Actuator";
        private const string ControlType = "Control";
        private const string PositionFieldArticle = "ARTIKEL";
        private const string PositionFieldType = "Type";
        private const string PositionFieldArticleDescription = "ArticleDescription";
        /// <summary>
        /// The version is stored in the position list under FirmwareVersion, but it is looked up in
        /// the ERP position characteristics under the key FWV.
        /// </summary>
        private const string FirmwareVersionCharacteristic = "FirmwareVersion";
        private const string FirmwareVersionCharacteristicKey = "FWV";

        /// <summary>
        /// Queries the ERP order on the given master server and returns its header fields plus four
        /// parameters per position. Each position costs one extra service call to read its firmware
        /// version, so the number of calls grows with the number of positions.
        /// </summary>
        public async Task<ERPOrderInfoDetails> GetOrderInfoDetailsAsync(string orderNumber, string ifaxMasterServer) {
            if (_serverList == null) {
                _serverList = await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName, ServerName);
            }
            var orderInfoDetails = await SamClient
                .ORD_ERP_OrderAsync(CultureProvider.CultureName, ifaxMasterServer, int.Parse(orderNumber), false, false);

            // SingleOrDefault throws if the catalog holds two companies with the same number; a
            // company with no match produces a null server name.
            var homeServer = _serverList.SingleOrDefault(x => x.Number == orderInfoDetails.CompanyHome);
            var erpCompanyInfoHomeServer = new ERPCompanyInfo(orderInfoDetails.CompanyHome, homeServer?.IfaxServer);

            var masterServer = _serverList.SingleOrDefault(x => x.Number == orderInfoDetails.CompanyMaster);
            var erpCompanyInfoMasterServer = new ERPCompanyInfo(orderInfoDetails.CompanyMaster, masterServer?.IfaxServer);

            var headerFields = orderInfoDetails.HeaderFields.Select(x => new ERPConfigParameter {
                Key = x.N,
                Value = x.V,
                ErrorText = x.Err
            }).ToList();

            // Keyed by position number; Add throws if the ERP order returns the same position
            // number twice.
            var dic = new Dictionary<int, List<ERPConfigParameter>>();
            foreach (var position in orderInfoDetails.Positions) {
                // The master server is passed on, so GetFirmwareVersionAsync only resolves it
                // itself when the caller passed null here.
                var id = await GetFirmwareVersionAsync(position.PositionNumber.ToString(), orderNumber, ifaxMasterServer);
                dic.Add(position.PositionNumber, new List<ERPConfigParameter> {
                                                   new ERPConfigParameter() {Key = PositionFieldArticle, Value = position.Article},
                                                   new ERPConfigParameter() {Key = PositionFieldArticleDescription, Value = position.ArticleDescription},
                                                   new ERPConfigParameter() {Key = PositionFieldType, Value = position.Type},
                                                   new ERPConfigParameter() {Key = FirmwareVersionCharacteristic, Value = id}
                                               });
            }

            var result = new ERPOrderInfoDetails() {
                OrderNumber = orderInfoDetails.OrderNumber.ToString(), 
                HeaderFields = headerFields, 
                Positions = dic, 
                MasterServer = erpCompanyInfoMasterServer, 
                HomeServer = erpCompanyInfoHomeServer
            };

            return result;
        }

        /// <summary>
        /// When no master server is given, one is resolved through GetOrderInfoAsync before reading
        /// the position characteristics. Returns an empty string if no FWV characteristic exists.
        /// </summary>
        public async Task<string> GetFirmwareVersionAsync(string positionNumber, string orderNumber, string ifaxMasterServer = null) {
            if (ifaxMasterServer == null) {
                ifaxMasterServer = (await GetOrderInfoAsync(orderNumber)).MasterServer.Name;
            }
            var orderPosChars = await SamClient
                .ORD_ERP_PositionCharsAsync(CultureProvider.CultureName, ifaxMasterServer, int.Parse(orderNumber), int.Parse(positionNumber), false, false);

            var firmwareVersion = orderPosChars.Characteristics.FirstOrDefault(x => x.N == FirmwareVersionCharacteristicKey);
            return firmwareVersion != null ? firmwareVersion.V : "";
        }

        public async Task<ERPOrderInfo> GetOrderInfoAsync(string orderNumber) {
            if (_serverList == null) {
                _serverList = await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName, ServerName);
            }
            // Unlike GetOrderInfoDetailsAsync, this queries this provider's own ServerName rather
            // than a caller-supplied master server.
            var orderInfo = await SamClient.ORD_GetOrderInfoAsync(CultureProvider.CultureName, ServerName, int.Parse(orderNumber), false, false);
            var homeServer = _serverList.SingleOrDefault(x => x.Number == orderInfo.CompanyHome);
            var erpCompanyInfoHomeServer = new ERPCompanyInfo(orderInfo.CompanyHome, homeServer?.IfaxServer);
            var masterServer = _serverList.SingleOrDefault(x => x.Number == orderInfo.CompanyMaster);
            var erpCompanyInfoMasterServer = new ERPCompanyInfo(orderInfo.CompanyMaster, masterServer?.IfaxServer);

            // If only one of home and master has a server name, the other takes the same
            // ERPCompanyInfo object; for example, an unmatched home and a master named X leave
            // both as X. If both are empty, neither changes.
            if (string.IsNullOrEmpty(erpCompanyInfoHomeServer.Name) && !string.IsNullOrEmpty(erpCompanyInfoMasterServer.Name)) {
                erpCompanyInfoHomeServer = erpCompanyInfoMasterServer;
            }
            if (!string.IsNullOrEmpty(erpCompanyInfoHomeServer.Name) && string.IsNullOrEmpty(erpCompanyInfoMasterServer.Name)) {
                erpCompanyInfoMasterServer = erpCompanyInfoHomeServer;
            }
            var erpOrderInfo = new ERPOrderInfo {
                HomeServer = erpCompanyInfoHomeServer, 
                MasterServer = erpCompanyInfoMasterServer,
                OrderNumber = orderNumber,
                InPAS = orderInfo.IsArchivedInPAS,
                OrderExistsOnSelectedIFAXServer = await IsSavedOnSelectedServer(ServerName, erpCompanyInfoHomeServer.Id)
            };

            return erpOrderInfo;
        }
        
        /// <summary>
        /// Serial numbers are tried first. An empty serial list, or one that yields no devices,
        /// falls back to building devices from the order positions, which carry no serial numbers.
        /// </summary>
        public async Task<ERPOrderInfoWithSerialNumbers> GetOrderInfoFromOrderNumberAsync(string orderNumber) {
            var serials = await SamClient.SNR_SerialsReadFromOrderAsync(CultureProvider.CultureName, ServerName, int.Parse(orderNumber));
            ERPOrderInfoWithSerialNumbers orderInfo = null;
            if(serials != null && serials.Length > 0) { 
                orderInfo = await CreateOrderInfoFromSerialNumberAsync(serials);
            }
            return orderInfo != null && orderInfo.ErpOrderDevices.Any() ? orderInfo : await CreateOrderInfoFromOrderNumberAsync(orderNumber);
        }

        public async Task<ERPOrderInfoWithSerialNumbers> GetOrderInfoFromSerialNumberAsync(string serialNumber, bool ignoreDeviceType = false) {
            var serialNumbers = await SamClient.SNR_SerialsReadFromSerialAsync(CultureProvider.CultureName, ServerName, serialNumber);
            return await CreateOrderInfoFromSerialNumberAsync(serialNumbers, ignoreDeviceType);
        }

        /// <summary>
        /// Produces one device per Control position and per Actuator position whose article has an
        /// embedded control, each with an empty serial number. GetOrderInfoAsync runs twice here,
        /// once for the master server and once for the result.
        /// </summary>
        private async Task<ERPOrderInfoWithSerialNumbers> CreateOrderInfoFromOrderNumberAsync(string orderNumber) {
            var orderInfo = await GetOrderInfoAsync(orderNumber);
            var allPositions = (await GetOrderInfoDetailsAsync(orderNumber, orderInfo.MasterServer.Name)).Positions;
            var ordNumsAndSerNums = new List<ERPOrderDevice>();
            foreach (var x in allPositions) {
                // Each position list built in GetOrderInfoDetailsAsync holds each key once, so
                // SingleOrDefault finds at most one entry.
                var type = x.Value.SingleOrDefault(y => y.Key == PositionFieldType);
                if (type != null) {
                    var article = x.Value.SingleOrDefault(y => y.Key == PositionFieldArticle);
                    if (article != null) {
                        var isActuatorWithEmbeddedControl = type.Value == ActuatorType && ArticleNameHelper.IsActuatorWithEmbeddedControl(article.Value);
                        if (ERPArticleType.Control.GetName() == type.Value || isActuatorWithEmbeddedControl) {
                            ordNumsAndSerNums.Add(new ERPOrderDevice(orderNumber, "", article.Value, x.Key.ToString(), GetArticleType(type.Value)));
                        }
                    }
                }
            }

            return new ERPOrderInfoWithSerialNumbers(await GetOrderInfoAsync(orderNumber), ordNumsAndSerNums);
        }

        /// <summary>
        /// Reads the company catalog from the service again instead of using _serverList. Returns
        /// false if the company is missing or has no server; the host name comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        private async Task<bool> IsSavedOnSelectedServer(string hostName, int orderInfoCompanyHome) {
            var companies = (await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName, ServerName)).ToList();
            var company = companies.SingleOrDefault(x => x.Number == orderInfoCompanyHome);
            if (company?.IfaxServer == null) {
                return false;
            }
            return company.IfaxServer.Equals(hostName);
        }

        /// <summary>
        /// Returns null for an empty array. The order is taken from the first serial only, and
        /// every device is tagged with that order number, whatever its own record holds.
        /// </summary>
        private async Task<ERPOrderInfoWithSerialNumbers> CreateOrderInfoFromSerialNumberAsync(SerialDO[] serialNumbers, bool ignoreDeviceType = false) {
            var serNum = serialNumbers.ToList().FirstOrDefault();
            if (serNum == null) return null;
            var orderNumber = serNum.OrderNumber;
            var orderInfo = await GetOrderInfoAsync(orderNumber.ToString());
            // Unless ignoreDeviceType is set, only serials typed exactly Control or Actuator are
            // kept; with it set, other types pass through and map to Invalid.
            var deviceSerNums = !ignoreDeviceType ? 
                            serialNumbers.Where(x => x.Type == ControlType || x.Type == ActuatorType) : 
                            serialNumbers;
            var ordNumsAndSerNums = new List<ERPOrderDevice>();
            foreach (var sNum in deviceSerNums) {
                var converterdType = GetArticleType(sNum.Type);
                var articleName = sNum.Article;
                
                ordNumsAndSerNums.Add(new ERPOrderDevice(orderNumber.ToString(), sNum.SerialNumber, articleName, sNum.PositionNumber.ToString(), converterdType));
            }

            return new ERPOrderInfoWithSerialNumbers(orderInfo, ordNumsAndSerNums);
        }

        /// <summary>
        /// Empty, null or unrecognised types, including different casing such as "control", map to
        /// Invalid.
        /// </summary>
        private ERPArticleType GetArticleType(string serialDoType) {
            if (string.IsNullOrEmpty(serialDoType)) {
                return ERPArticleType.Invalid;
            }
            if (serialDoType.Equals(ActuatorType)) {
                return ERPArticleType.Actuator;
            }
            if (serialDoType.Equals(ControlType)) {
                return ERPArticleType.Control;
            }
            return ERPArticleType.Invalid;
        }
    }
}
