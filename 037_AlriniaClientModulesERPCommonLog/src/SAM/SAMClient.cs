#pragma warning disable 1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    public class SAMClient : System.ServiceModel.ClientBase<ISAM>, ISAM {
        public SAMClient() : 
                base(SAMClient.GetDefaultBinding(), SAMClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_ISAM.ToString();
        }
        
        public SAMClient(EndpointConfiguration endpointConfiguration) : 
                base(SAMClient.GetBindingForEndpoint(endpointConfiguration), SAMClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SAMClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(SAMClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_Station[]> SUP_GetRouteViaBehaelterAsync(string culture, string ifaxHost, string idSupermarkt, int idRoute, long[] behaelterIds) {
            return base.Channel.SUP_GetRouteViaBehaelterAsync(culture, ifaxHost, idSupermarkt, idRoute, behaelterIds);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_BehaelterInfo> SUP_GetBehaelterInfoAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter) {
            return base.Channel.SUP_GetBehaelterInfoAsync(culture, ifaxHost, idSupermarkt, idBehaelter);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_ArtikelInfo> SUP_GetArtikelInfoAsync(string culture, string ifaxHost, string idSupermarkt, string artikelNr) {
            return base.Channel.SUP_GetArtikelInfoAsync(culture, ifaxHost, idSupermarkt, artikelNr);
        }

        public System.Threading.Tasks.Task SUP_SaveEinkaufsLogAsync(string culture, string ifaxHost, string idSupermarkt, string arbeitsplatz, string lagerfach, string artikelNr, int menge, string mitarbeiter, bool erfolg) {
            return base.Channel.SUP_SaveEinkaufsLogAsync(culture, ifaxHost, idSupermarkt, arbeitsplatz, lagerfach, artikelNr, menge, mitarbeiter, erfolg);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_LagerAnforderung[]> SUP_LagerAnforderungListeAsync(string culture, string ifaxHost, int lagerNr) {
            return base.Channel.SUP_LagerAnforderungListeAsync(culture, ifaxHost, lagerNr);
        }

        public System.Threading.Tasks.Task SUP_LagerAnforderungConfirmAsync(string culture, string ifaxHost, int idAnforderung, int entnahmeMenge, string special) {
            return base.Channel.SUP_LagerAnforderungConfirmAsync(culture, ifaxHost, idAnforderung, entnahmeMenge, special);
        }

        public System.Threading.Tasks.Task SUP_LagerAnforderungPrintWBSAsync(string culture, string ifaxHost, string printerName, string typWBS, int anzahlWBS, int idAnforderung, int entnahmeMenge, string user) {
            return base.Channel.SUP_LagerAnforderungPrintWBSAsync(culture, ifaxHost, printerName, typWBS, anzahlWBS, idAnforderung, entnahmeMenge, user);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_LadelisteKopf[]> VER_GetLadelistenAsync(string culture, string ifaxHost) {
            return base.Channel.VER_GetLadelistenAsync(culture, ifaxHost);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_Ladeliste> VER_GetLadelisteAsync(string culture, string ifaxHost, long idLadeliste) {
            return base.Channel.VER_GetLadelisteAsync(culture, ifaxHost, idLadeliste);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_LadelisteKopf> VER_PackstückAusliefernAsync(string culture, string ifaxHost, long idLadeliste, long idPackstück, string mitarbeiter) {
            return base.Channel.VER_PackstückAusliefernAsync(culture, ifaxHost, idLadeliste, idPackstück, mitarbeiter);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_LadelisteKopf> VER_PackstückRücknehmenAsync(string culture, string ifaxHost, long idLadeliste, long idPackstück, string mitarbeiter) {
            return base.Channel.VER_PackstückRücknehmenAsync(culture, ifaxHost, idLadeliste, idPackstück, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task VER_PackstückEinlagernAsync(string culture, string ifaxHost, long idPackstück, string lagerPlatz, string mitarbeiter) {
            return base.Channel.VER_PackstückEinlagernAsync(culture, ifaxHost, idPackstück, lagerPlatz, mitarbeiter);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_LadelisteKopf> VER_LadelisteAbschliessenAsync(string culture, string ifaxHost, long idLadeliste, bool endgueltig, string kommentar, string mitarbeiter) {
            return base.Channel.VER_LadelisteAbschliessenAsync(culture, ifaxHost, idLadeliste, endgueltig, kommentar, mitarbeiter);
        }

        public System.Threading.Tasks.Task<bool> VER_AuslieferProtokollDruckenAsync(string culture, string ifaxHost, long idLadeliste, string printer, string mitarbeiter) {
            return base.Channel.VER_AuslieferProtokollDruckenAsync(culture, ifaxHost, idLadeliste, printer, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.VER_PackstueckInfo> VER_GetPackStueckInfoAsync(string culture, string ifaxHost, long idPackstück) {
            return base.Channel.VER_GetPackStueckInfoAsync(culture, ifaxHost, idPackstück);
        }
        
        public System.Threading.Tasks.Task<string> Admin_TestAliveAsync() {
            return base.Channel.Admin_TestAliveAsync();
        }
        
        public System.Threading.Tasks.Task Admin_ServiceRestartAsync(string culture) {
            return base.Channel.Admin_ServiceRestartAsync(culture);
        }
        
        public System.Threading.Tasks.Task<string[]> Admin_ERPStatistikReadAsync(string culture) {
            return base.Channel.Admin_ERPStatistikReadAsync(culture);
        }
        
        public System.Threading.Tasks.Task Admin_ERPConnectionsResetAsync(string culture) {
            return base.Channel.Admin_ERPConnectionsResetAsync(culture);
        }
        
        public System.Threading.Tasks.Task<string[]> Admin_StatistikProviderAsync(string culture) {
            return base.Channel.Admin_StatistikProviderAsync(culture);
        }
        
        public System.Threading.Tasks.Task<string[]> Admin_StatistikReadAsync(string culture, string provider) {
            return base.Channel.Admin_StatistikReadAsync(culture, provider);
        }

        public System.Threading.Tasks.Task Admin_StatistikResetAsync(string culture, string provider) {
            return base.Channel.Admin_StatistikResetAsync(culture, provider);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ADM_ServerDescription[]> Admin_ServerListIfaxAsync(string culture) {
            return base.Channel.Admin_ServerListIfaxAsync(culture);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ADM_ServerDescription[]> Admin_ServerListSerialsAsync(string culture) {
            return base.Channel.Admin_ServerListSerialsAsync(culture);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ADM_ServerResponseAlriniaLibMC1> Admin_ServerLowLevelCallViaAlriniaLibMC1Async(string culture, string ifaxHost, string command, int count, string special) {
            return base.Channel.Admin_ServerLowLevelCallViaAlriniaLibMC1Async(culture, ifaxHost, command, count, special);
        }
        
        public System.Threading.Tasks.Task Admin_OrderCacheClearAsync(string culture, string special) {
            return base.Channel.Admin_OrderCacheClearAsync(culture, special);
        }
        
        public System.Threading.Tasks.Task Admin_OrderCacheRemoveAsync(string culture, int orderNumber, string special) {
            return base.Channel.Admin_OrderCacheRemoveAsync(culture, orderNumber, special);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ADM_OrderCacheEntry[]> Admin_OrderCacheListAsync(string culture, string special) {
            return base.Channel.Admin_OrderCacheListAsync(culture, special);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_HostInformation> ACO_GetHostInformationAsync(string culture, string physicalHostname) {
            return base.Channel.ACO_GetHostInformationAsync(culture, physicalHostname);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_DomainInformation[]> ACO_GetDomainListAsync(string culture) {
            return base.Channel.ACO_GetDomainListAsync(culture);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByHostAsync(string culture, string applicationName, string physicalHostname) {
            return base.Channel.ACO_LoadApplicationConfigurationByHostAsync(culture, applicationName, physicalHostname);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByHostAsync(string culture, string[] applicationNames, string physicalHostname) {
            return base.Channel.ACO_LoadApplicationConfigurationsByHostAsync(culture, applicationNames, physicalHostname);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByDomainAsync(string culture, string applicationName, int domainId) {
            return base.Channel.ACO_LoadApplicationConfigurationByDomainAsync(culture, applicationName, domainId);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByDomainAsync(string culture, string[] applicationNames, int domainId) {
            return base.Channel.ACO_LoadApplicationConfigurationsByDomainAsync(culture, applicationNames, domainId);
        }

        public System.Threading.Tasks.Task ACO_SetHostOverrideAsync(string culture, string physicalHostname, string applicationName, string configParamName, string newValue, bool newEnabledValue, string username) {
            return base.Channel.ACO_SetHostOverrideAsync(culture, physicalHostname, applicationName, configParamName, newValue, newEnabledValue, username);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User[]> AUR_GetUserListByRightAsync(string culture, string rightName) {
            return base.Channel.AUR_GetUserListByRightAsync(culture, rightName);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User> AUR_GetUserByIdAsync(string culture, int userId) {
            return base.Channel.AUR_GetUserByIdAsync(culture, userId);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User> AUR_GetUserByWinLoginAsync(string culture, string winLogin) {
            return base.Channel.AUR_GetUserByWinLoginAsync(culture, winLogin);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User> AUR_AuthenticateByPWAsync(string culture, int userId, string password) {
            return base.Channel.AUR_AuthenticateByPWAsync(culture, userId, password);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User> AUR_AuthenticateByEIDAsync(string culture, string encryptedID) {
            return base.Channel.AUR_AuthenticateByEIDAsync(culture, encryptedID);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_User> AUR_AuthenticateByRFIDAsync(string culture, string rfid) {
            return base.Channel.AUR_AuthenticateByRFIDAsync(culture, rfid);
        }
        
        public System.Threading.Tasks.Task AUR_PasswordChangeAsync(string culture, int userId, string oldPassword, string newPassword) {
            return base.Channel.AUR_PasswordChangeAsync(culture, userId, oldPassword, newPassword);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.AUR_EncryptionResult> AUR_EncryptPasswordAsync(string culture, string password) {
            return base.Channel.AUR_EncryptPasswordAsync(culture, password);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ABI_Artikelbild> ABI_GetArtikelbildAsync(string culture, string ifaxHost, string artikelNummer, string view) {
            return base.Channel.ABI_GetArtikelbildAsync(culture, ifaxHost, artikelNummer, view);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ART_Artikel> ART_GetArtikelAsync(string culture, string servername, string artikelNr) {
            return base.Channel.ART_GetArtikelAsync(culture, servername, artikelNr);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ART_ArticleListBlock> ART_GetArtikelListAsync(string culture, string servername, string articleNrFrom, string articleNrTo, int maxBlockLen) {
            return base.Channel.ART_GetArtikelListAsync(culture, servername, articleNrFrom, articleNrTo, maxBlockLen);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.KAN_KanbanKreis[]> KAN_GetKanbanKreiseAsync(string culture, string ifaxHost, string senke, string artikelNr, int kreisNr) {
            return base.Channel.KAN_GetKanbanKreiseAsync(culture, ifaxHost, senke, artikelNr, kreisNr);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.KAN_KanbanKreisInfo> KAN_GetKanbanKreisInfoAsync(string culture, string ifaxHost, int kreisNr) {
            return base.Channel.KAN_GetKanbanKreisInfoAsync(culture, ifaxHost, kreisNr);
        }
        
        public System.Threading.Tasks.Task KAN_KanbanLeerMeldenAsync(string culture, string ifaxHost, long behaelterNr) {
            return base.Channel.KAN_KanbanLeerMeldenAsync(culture, ifaxHost, behaelterNr);
        }
        
        public System.Threading.Tasks.Task KAN_KanbanVollMeldenAsync(string culture, string ifaxHost, long behaelterNr) {
            return base.Channel.KAN_KanbanVollMeldenAsync(culture, ifaxHost, behaelterNr);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.KNZ_AbteilungsZahlen> KNZ_ReadAbteilungsZahlenAsync(string culture, string servername, string abteilungsname) {
            return base.Channel.KNZ_ReadAbteilungsZahlenAsync(culture, servername, abteilungsname);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.KNZ_IndexDesc[]> KNZ_GetIndexDescriptionsAsync(string culture, string servername) {
            return base.Channel.KNZ_GetIndexDescriptionsAsync(culture, servername);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.KNZ_Index[]> KNZ_ReadIndexesAsync(string culture, string servername, string[] indexes) {
            return base.Channel.KNZ_ReadIndexesAsync(culture, servername, indexes);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.MAC_Addressblock> MAC_AllocateAddressBlockAsync(string culture, string addressPoolId, uint blockLength, string username) {
            return base.Channel.MAC_AllocateAddressBlockAsync(culture, addressPoolId, blockLength, username);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.MAC_ServiceInfo> MAC_GetServiceInfoAsync(string culture) {
            return base.Channel.MAC_GetServiceInfoAsync(culture);
        }
        
        public System.Threading.Tasks.Task MOD_WriteLeerlaufstromAsync(string culture, string servername, string motorSerial, double leerlaufstrom) {
            return base.Channel.MOD_WriteLeerlaufstromAsync(culture, servername, motorSerial, leerlaufstrom);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Info> ORD_GetOrderInfoAsync(string culture, string ifaxServer, int orderNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_GetOrderInfoAsync(culture, ifaxServer, orderNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Order> ORD_ERP_OrderAsync(string culture, string ifaxServer, int orderNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_OrderAsync(culture, ifaxServer, orderNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionChars> ORD_ERP_PositionCharsAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionCharsAsync(culture, ifaxServer, orderNumber, positionNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionCharsTransformed> ORD_ERP_PositionCharsTransformedAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, string transformationName, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionCharsTransformedAsync(culture, ifaxServer, orderNumber, positionNumber, transformationName, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionMotorData> ORD_ERP_PositionMotorDataAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionMotorDataAsync(culture, ifaxServer, orderNumber, positionNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[]> ORD_ERP_ArticleMotorDataAsync(string culture, string ifaxServer, string articleNumber) {
            return base.Channel.ORD_ERP_ArticleMotorDataAsync(culture, ifaxServer, articleNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Order> ORD_PASInitial_OrderAsync(string culture, string pasServer, int orderNumber) {
            return base.Channel.ORD_PASInitial_OrderAsync(culture, pasServer, orderNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionChars> ORD_PASInitial_PositionCharsAsync(string culture, string pasServer, int orderNumber, int positionNumber) {
            return base.Channel.ORD_PASInitial_PositionCharsAsync(culture, pasServer, orderNumber, positionNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionCharsTransformed> ORD_PASInitial_PositionCharsTransformedAsync(string culture, string pasServer, int orderNumber, int positionNumber, string transformationName) {
            return base.Channel.ORD_PASInitial_PositionCharsTransformedAsync(culture, pasServer, orderNumber, positionNumber, transformationName);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_PositionMotorData> ORD_PASInitial_PositionMotorDataAsync(string culture, string pasServer, int orderNumber, int positionNumber) {
            return base.Channel.ORD_PASInitial_PositionMotorDataAsync(culture, pasServer, orderNumber, positionNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_SerialChars> ORD_PASActual_SerialCharsAsync(string culture, string pasServer, string serialNumber) {
            return base.Channel.ORD_PASActual_SerialCharsAsync(culture, pasServer, serialNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_SerialCharsTransformed> ORD_PASActual_SerialCharsTransformedAsync(string culture, string pasServer, string serialNumber, string transformationName) {
            return base.Channel.ORD_PASActual_SerialCharsTransformedAsync(culture, pasServer, serialNumber, transformationName);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_SerialMotorData> ORD_PASActual_SerialMotorDataAsync(string culture, string pasServer, string serialNumber) {
            return base.Channel.ORD_PASActual_SerialMotorDataAsync(culture, pasServer, serialNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PPS_PlanEntry[]> PPS_GetPlanEntriesAsync(string culture, string servername, System.DateTime planDatum, int bandNr, int warengruppeVon, int warengruppeBis, string baugruppe, string arbeitsplatz, bool nurOffene) {
            return base.Channel.PPS_GetPlanEntriesAsync(culture, servername, planDatum, bandNr, warengruppeVon, warengruppeBis, baugruppe, arbeitsplatz, nurOffene);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkplaceDescription> PASS_ReadWorkplaceDescriptionAsync(string culture, string ifaxServer, string workplace) {
            return base.Channel.PASS_ReadWorkplaceDescriptionAsync(culture, ifaxServer, workplace);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrder[]> PASS_ReadWorkOrderListByDateAndLineAsync(string culture, string ifaxServer, string workplace, System.DateTime date, int line) {
            return base.Channel.PASS_ReadWorkOrderListByDateAndLineAsync(culture, ifaxServer, workplace, date, line);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrder[]> PASS_ReadWorkOrderListByOrderPositionAsync(string culture, string ifaxServer, string workplace, int orderNumber, int positionNumber) {
            return base.Channel.PASS_ReadWorkOrderListByOrderPositionAsync(culture, ifaxServer, workplace, orderNumber, positionNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderDetails> PASS_ReadWorkOrderDetailsAsync(string culture, string ifaxServer, string workplace, string workOrderNumber) {
            return base.Channel.PASS_ReadWorkOrderDetailsAsync(culture, ifaxServer, workplace, workOrderNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkplaceOverview> PASS_ReadWorkplaceOverviewAsync(string culture, string ifaxServer, string workplace, System.DateTime referenceDay, int offsetStart, int offsetEnd) {
            return base.Channel.PASS_ReadWorkplaceOverviewAsync(culture, ifaxServer, workplace, referenceDay, offsetStart, offsetEnd);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader> PASS_WriteWorkOrderConfirmationAsync(string culture, string ifaxServer, string workplace, string workOrderNumber, int quantity, string username) {
            return base.Channel.PASS_WriteWorkOrderConfirmationAsync(culture, ifaxServer, workplace, workOrderNumber, quantity, username);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader> PASS_WriteWorkOrderCommentAsync(string culture, string ifaxServer, string workplace, string workOrderNumber, string newComment, string username) {
            return base.Channel.PASS_WriteWorkOrderCommentAsync(culture, ifaxServer, workplace, workOrderNumber, newComment, username);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> PASS_GetWorkCalendarDateAsync(string culture, string ifaxServer, System.DateTime referenceDay, int offset) {
            return base.Channel.PASS_GetWorkCalendarDateAsync(culture, ifaxServer, referenceDay, offset);
        }

        public System.Threading.Tasks.Task PASS_PrintWayBillAsync(string culture, string ifaxServer, string workOrderNumber, int quantity, string workplace, string username, string printerName) {
            return base.Channel.PASS_PrintWayBillAsync(culture, ifaxServer, workOrderNumber, quantity, workplace, username, printerName);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.PRO_ProductionDataGenerationResult> PRO_ProductionDataGenerationAsync(string culture, bool validationOnly, string serialsHost, int orderNumber, int positionNumber, int masterCompany, int prodCompany, string username, bool erpDataReadFromCache, bool erpDataWriteToCache, Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_Source source) {
            return base.Channel.PRO_ProductionDataGenerationAsync(culture, validationOnly, serialsHost, orderNumber, positionNumber, masterCompany, prodCompany, username, erpDataReadFromCache, erpDataWriteToCache, source);
        }
        
        public System.Threading.Tasks.Task PRO_ProductionStopAsync(string culture, string serialsHost, int orderNumber, int positionNumber, int initiatingCompany, string username) {
            return base.Channel.PRO_ProductionStopAsync(culture, serialsHost, orderNumber, positionNumber, initiatingCompany, username);
        }
        
        public System.Threading.Tasks.Task PRO_OrderCompleteAsync(string culture, string servername, int orderNumber) {
            return base.Channel.PRO_OrderCompleteAsync(culture, servername, orderNumber);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SerialDO> SNR_SerialsReadSingleAsync(string culture, string serialsHost, string serial) {
            return base.Channel.SNR_SerialsReadSingleAsync(culture, serialsHost, serial);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SerialDO[]> SNR_SerialsReadFromSerialAsync(string culture, string serialsHost, string serial) {
            return base.Channel.SNR_SerialsReadFromSerialAsync(culture, serialsHost, serial);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SerialDO[]> SNR_SerialsReadFromOrderAsync(string culture, string serialsHost, int order) {
            return base.Channel.SNR_SerialsReadFromOrderAsync(culture, serialsHost, order);
        }
        
        public System.Threading.Tasks.Task SNR_SerialReplaceAsync(string culture, string serialsHost, string serialOld, string serialNew, string username) {
            return base.Channel.SNR_SerialReplaceAsync(culture, serialsHost, serialOld, serialNew, username);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionDO[]> SNR_ActionsReadAsync(string culture, string serialsHost, string serial) {
            return base.Channel.SNR_ActionsReadAsync(culture, serialsHost, serial);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.DataPoolDO[]> SNR_DataPoolReadHeadersAsync(string culture, string serialsHost, string serial) {
            return base.Channel.SNR_DataPoolReadHeadersAsync(culture, serialsHost, serial);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.DataPoolDO> SNR_DataPoolReadAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder) {
            return base.Channel.SNR_DataPoolReadAsync(culture, serialsHost, serial, actionType, actionOrder);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_ActionWriteAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int actionNumber, int companyCode, string username, string workstation, int[] errors, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] measureValues, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ActionWriteAsync(culture, serialsHost, serial, actionType, actionOrder, actionNumber, companyCode, username, workstation, errors, measureValues, configParams, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_ActionWrite2Async(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int actionNumber, string actionParam, int companyCode, string username, string workstation, int[] errors, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] measureValues, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ActionWrite2Async(culture, serialsHost, serial, actionType, actionOrder, actionNumber, actionParam, companyCode, username, workstation, errors, measureValues, configParams, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_ActionCanWriteAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int actionNumber, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ActionCanWriteAsync(culture, serialsHost, serial, actionType, actionOrder, actionNumber, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_ActionCanWrite2Async(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int actionNumber, string actionParam, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ActionCanWrite2Async(culture, serialsHost, serial, actionType, actionOrder, actionNumber, actionParam, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_AssemblyWriteAsync(string culture, string serialsHost, string serialParent, string serialChild, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_AssemblyWriteAsync(culture, serialsHost, serialParent, serialChild, actionType, actionOrder, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_AssemblyCanWriteAsync(string culture, string serialsHost, string serialParent, string serialChild, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_AssemblyCanWriteAsync(culture, serialsHost, serialParent, serialChild, actionType, actionOrder, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_UsageWriteAsync(string culture, string serialsHost, string serialNew, string serialOld, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_UsageWriteAsync(culture, serialsHost, serialNew, serialOld, actionType, actionOrder, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionValidity> SNR_UsageCanWriteAsync(string culture, string serialsHost, string serialNew, string serialOld, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_UsageCanWriteAsync(culture, serialsHost, serialNew, serialOld, actionType, actionOrder, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task SNR_SetStopAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, Alrinia.Client.Modules.ERP.Common.Logic.SAM.StopType stopType, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_SetStopAsync(culture, serialsHost, serial, actionType, actionOrder, stopType, companyCode, username, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task SNR_ErrorReplaceAsync(string culture, string serialsHost, int idOldError, int numberNewError, int companyCode, string username, string workstation) {
            return base.Channel.SNR_ErrorReplaceAsync(culture, serialsHost, idOldError, numberNewError, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ProcessDO> SNR_ProcessReadAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ProcessReadAsync(culture, serialsHost, serial, actionType, actionOrder, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task SNR_ProcessRollbackAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int idProcessStep, int rollbackDocumentationAction, string username, int companyCode, string workstation, string ifaxHost, string ifaxServiceHost) {
            return base.Channel.SNR_ProcessRollbackAsync(culture, serialsHost, serial, actionType, actionOrder, idProcessStep, rollbackDocumentationAction, username, companyCode, workstation, ifaxHost, ifaxServiceHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_SerialActionStateOverview> SNR_ProductionActionStateOverviewAsync(string culture, string serialsHost, int orderNumber, int positionNumber, string type, int actionNumber, string ifaxHost) {
            return base.Channel.SNR_ProductionActionStateOverviewAsync(culture, serialsHost, orderNumber, positionNumber, type, actionNumber, ifaxHost);
        }
        
        public System.Threading.Tasks.Task<string> SNR_ProductionERPActionIsValidAsync(string culture, string serialsHost, int orderNumber, int positionNumber, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_ERPAction action, string username, int companyCode, string ifaxHost) {
            return base.Channel.SNR_ProductionERPActionIsValidAsync(culture, serialsHost, orderNumber, positionNumber, action, username, companyCode, ifaxHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_IsFinishedResult> SNR_IsProductionFinishedAsync(string culture, string serialsHost, string[] serialNumbers, int CompanyCode, string ifaxHost) {
            return base.Channel.SNR_IsProductionFinishedAsync(culture, serialsHost, serialNumbers, CompanyCode, ifaxHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.CompanyDescriptionDO[]> SNR_CompanyCatalogReadAsync(string culture, string serialsHost) {
            return base.Channel.SNR_CompanyCatalogReadAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task SNR_CompanyCatalogRefreshAsync(string culture, string serialsHost) {
            return base.Channel.SNR_CompanyCatalogRefreshAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ErrorClassDO[]> SNR_ErrorCatalogReadAsync(string culture, string serialsHost) {
            return base.Channel.SNR_ErrorCatalogReadAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task SNR_ErrorCatalogRefreshAsync(string culture, string serialsHost) {
            return base.Channel.SNR_ErrorCatalogRefreshAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionDescriptionDO[]> SNR_AktionDefinitionReadAsync(string culture, string serialsHost) {
            return base.Channel.SNR_AktionDefinitionReadAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task SNR_AktionDefinitionRefreshAsync(string culture, string serialsHost) {
            return base.Channel.SNR_AktionDefinitionRefreshAsync(culture, serialsHost);
        }
        
        public System.Threading.Tasks.Task SNR_AktionDefinitionWriteAsync(string culture, string serialsHost, int aktionsNr, string aktionsBezeichnung, bool validForProduction, bool validForService) {
            return base.Channel.SNR_AktionDefinitionWriteAsync(culture, serialsHost, aktionsNr, aktionsBezeichnung, validForProduction, validForService);
        }
        
        public System.Threading.Tasks.Task SNR_AktionDefinitionDeleteAsync(string culture, string serialsHost, int actionNr) {
            return base.Channel.SNR_AktionDefinitionDeleteAsync(culture, serialsHost, actionNr);
        }
        
        public System.Threading.Tasks.Task SNR_ConfigParamDefinitionWriteAsync(string culture, string serialsHost, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_ConfigParamDefinition[] configParams) {
            return base.Channel.SNR_ConfigParamDefinitionWriteAsync(culture, serialsHost, configParams);
        }
        
        public System.Threading.Tasks.Task SNR_ConfigParamDefinitionDeleteAsync(string culture, string serialsHost, string id) {
            return base.Channel.SNR_ConfigParamDefinitionDeleteAsync(culture, serialsHost, id);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_ConfigParamDefinition[]> SNR_ConfigParamDefinitionReadAsync(string culture, string serialsHost, string searchId, int maxRecords) {
            return base.Channel.SNR_ConfigParamDefinitionReadAsync(culture, serialsHost, searchId, maxRecords);
        }
        
        public System.Threading.Tasks.Task SNR_MeasureValueDefinitionWriteAsync(string culture, string serialsHost, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_MeasureValueDefinition[] measureValues) {
            return base.Channel.SNR_MeasureValueDefinitionWriteAsync(culture, serialsHost, measureValues);
        }
        
        public System.Threading.Tasks.Task SNR_MeasureValueDefinitionDeleteAsync(string culture, string serialsHost, string id) {
            return base.Channel.SNR_MeasureValueDefinitionDeleteAsync(culture, serialsHost, id);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNR_MeasureValueDefinition[]> SNR_MeasureValueDefinitionReadAsync(string culture, string serialsHost, string searchId, int maxRecords) {
            return base.Channel.SNR_MeasureValueDefinitionReadAsync(culture, serialsHost, searchId, maxRecords);
        }

        public System.Threading.Tasks.Task<bool> SNA_ERPActionValidationEnabledAsync(string culture, bool? newValue, string special) {
            return base.Channel.SNA_ERPActionValidationEnabledAsync(culture, newValue, special);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_SearchResult[]> SNA_SerialSearchAsync(string culture, string serialsHost, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_SearchExpression[] searchExpressions, int order, int position, System.DateTime startDate, System.DateTime endDate, int maxRecords, string special) {
            return base.Channel.SNA_SerialSearchAsync(culture, serialsHost, searchExpressions, order, position, startDate, endDate, maxRecords, special);
        }
        
        public System.Threading.Tasks.Task SNA_SerialInsertAsync(string culture, string serialsHost, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_SerialRecord serialRecord, string username, string special) {
            return base.Channel.SNA_SerialInsertAsync(culture, serialsHost, serialRecord, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_SerialUpdateAsync(string culture, string serialsHost, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_SerialRecord serialRecord, string username, string special) {
            return base.Channel.SNA_SerialUpdateAsync(culture, serialsHost, serialRecord, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_SerialDeleteAsync(string culture, string serialsHost, string serial, string username, string special) {
            return base.Channel.SNA_SerialDeleteAsync(culture, serialsHost, serial, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_SerialReleaseAsync(string culture, string serialsHost, string serial, int targetOrder, string username, string special) {
            return base.Channel.SNA_SerialReleaseAsync(culture, serialsHost, serial, targetOrder, username, special);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_DeviceRecord[]> SNA_DeviceReadAsync(string culture, string ifaxHost, int orderNumber, int positionNumber, string special) {
            return base.Channel.SNA_DeviceReadAsync(culture, ifaxHost, orderNumber, positionNumber, special);
        }
        
        public System.Threading.Tasks.Task SNA_DeviceLinkToSerialAsync(string culture, string ifaxHost, int deviceId, string article, string serial, string username, string special) {
            return base.Channel.SNA_DeviceLinkToSerialAsync(culture, ifaxHost, deviceId, article, serial, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_ActionWriteLogicalDeletionAsync(string culture, string serialsHost, int id, bool deleted, string username, string special) {
            return base.Channel.SNA_ActionWriteLogicalDeletionAsync(culture, serialsHost, id, deleted, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_ActionDeleteAsync(string culture, string serialsHost, int id, string username, string special) {
            return base.Channel.SNA_ActionDeleteAsync(culture, serialsHost, id, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_ActionWriteDirectAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, int actionNumber, string actionParam, System.Nullable<System.DateTime> actionDate, int companyCode, string username, string workstation, int[] errors, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] measureValues, Alrinia.Client.Modules.ERP.Common.Logic.SAM.KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost, string special) {
            return base.Channel.SNA_ActionWriteDirectAsync(culture, serialsHost, serial, actionType, actionOrder, actionNumber, actionParam, actionDate, companyCode, username, workstation, errors, measureValues, configParams, ifaxHost, ifaxServiceHost, special);
        }
        
        public System.Threading.Tasks.Task SNA_ErrorDeleteAsync(string culture, string serialsHost, int id, string username, string special) {
            return base.Channel.SNA_ErrorDeleteAsync(culture, serialsHost, id, username, special);
        }

        public System.Threading.Tasks.Task SNA_DataPoolUpdateAsync(string culture, string serialsHost, string serial, Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType actionType, int actionOrder, Alrinia.Client.Modules.ERP.Common.Logic.SAM.DataPoolState state, string username, string special) {
            return base.Channel.SNA_DataPoolUpdateAsync(culture, serialsHost, serial, actionType, actionOrder, state, username, special);
        }
        
        public System.Threading.Tasks.Task SNA_MauschelLogWriteAsync(string culture, Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_MauschelLogEntry entry, string special) {
            return base.Channel.SNA_MauschelLogWriteAsync(culture, entry, special);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SNA_MauschelLogEntry[]> SNA_MauschelLogReadAsync(string culture, string serverName, int numberOfEntries, string special) {
            return base.Channel.SNA_MauschelLogReadAsync(culture, serverName, numberOfEntries, special);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_PartList> STL_GetPartListAsync(string culture, string servername, Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_Source? source, int order, int position, string component, long workOrder, int viewNumber, string artikelKlasse, string arbeitsPlatz, string arbeitsGang) {
            return base.Channel.STL_GetPartListAsync(culture, servername, source, order, position, component, workOrder, viewNumber, artikelKlasse, arbeitsPlatz, arbeitsGang);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_PartList> STL_GetPartList1Async(string culture, string servername, Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_Source? source, int order, int position, bool completeTree, string component, long workOrder, int viewNumber, string artikelKlasse, string arbeitsPlatz, string arbeitsGang) {
            return base.Channel.STL_GetPartList1Async(culture, servername, source, order, position, completeTree, component, workOrder, viewNumber, artikelKlasse, arbeitsPlatz, arbeitsGang);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_PartListTree> STL_GetPartListTreeAsync(string culture, string servername, Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_Source source, int order, int position) {
            return base.Channel.STL_GetPartListTreeAsync(culture, servername, source, order, position);
        }
        
        public System.Threading.Tasks.Task STL_StorePartListAsync(string culture, string servername, Alrinia.Client.Modules.ERP.Common.Logic.SAM.PartListHead headerPartList) {
            return base.Channel.STL_StorePartListAsync(culture, servername, headerPartList);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_ComponentTreeNode[]> STL_ComponentTreeReadAsync(string culture, string ifaxHost, int orderNumber, int positionNumber, Alrinia.Client.Modules.ERP.Common.Logic.SAM.STL_Source source) {
            return base.Channel.STL_ComponentTreeReadAsync(culture, ifaxHost, orderNumber, positionNumber, source);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_Description[]> SUP_GetListeAsync(string culture, string ifaxHost) {
            return base.Channel.SUP_GetListeAsync(culture, ifaxHost);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_ScanInResult> SUP_KanbanScanInAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter, string mitarbeiter) {
            return base.Channel.SUP_KanbanScanInAsync(culture, ifaxHost, idSupermarkt, idBehaelter, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_ScanOutResult> SUP_KanbanScanOutAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter, string mitarbeiter) {
            return base.Channel.SUP_KanbanScanOutAsync(culture, ifaxHost, idSupermarkt, idBehaelter, mitarbeiter);
        }

        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_Route[]> SUP_GetRoutenAsync(string culture, string ifaxHost, string idSupermarkt) {
            return base.Channel.SUP_GetRoutenAsync(culture, ifaxHost, idSupermarkt);
        }
        
        public System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAM.SUP_Station[]> SUP_GetRouteViaArtikelAsync(string culture, string ifaxHost, string idSupermarkt, int idRoute, string[] artikelNummern) {
            return base.Channel.SUP_GetRouteViaArtikelAsync(culture, ifaxHost, idSupermarkt, idRoute, artikelNummern);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISAM)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISAM)) {
                return new System.ServiceModel.EndpointAddress("http://sam-server.example/Webservices/SAMServer/SAM.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return SAMClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_ISAM);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return SAMClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_ISAM);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_ISAM,
        }
    }
}
#pragma warning restore 1591
