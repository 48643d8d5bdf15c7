namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Alrinia.Client.Modules.ERP.Common.Logic.SAM.ISAM")]
    public interface ISAM {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetRouteViaBehaelter", ReplyAction="http://tempuri.org/ISAM/SUP_GetRouteViaBehaelterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetRouteViaBehaelterServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_Station[]> SUP_GetRouteViaBehaelterAsync(string culture, string ifaxHost, string idSupermarkt, int idRoute, long[] behaelterIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetBehaelterInfo", ReplyAction="http://tempuri.org/ISAM/SUP_GetBehaelterInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetBehaelterInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_BehaelterInfo> SUP_GetBehaelterInfoAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetArtikelInfo", ReplyAction="http://tempuri.org/ISAM/SUP_GetArtikelInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetArtikelInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_ArtikelInfo> SUP_GetArtikelInfoAsync(string culture, string ifaxHost, string idSupermarkt, string artikelNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_SaveEinkaufsLog", ReplyAction="http://tempuri.org/ISAM/SUP_SaveEinkaufsLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_SaveEinkaufsLogServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SUP_SaveEinkaufsLogAsync(string culture, string ifaxHost, string idSupermarkt, string arbeitsplatz, string lagerfach, string artikelNr, int menge, string mitarbeiter, bool erfolg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_LagerAnforderungListe", ReplyAction="http://tempuri.org/ISAM/SUP_LagerAnforderungListeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_LagerAnforderungListeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_LagerAnforderung[]> SUP_LagerAnforderungListeAsync(string culture, string ifaxHost, int lagerNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_LagerAnforderungConfirm", ReplyAction="http://tempuri.org/ISAM/SUP_LagerAnforderungConfirmResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_LagerAnforderungConfirmServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SUP_LagerAnforderungConfirmAsync(string culture, string ifaxHost, int idAnforderung, int entnahmeMenge, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_LagerAnforderungPrintWBS", ReplyAction="http://tempuri.org/ISAM/SUP_LagerAnforderungPrintWBSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_LagerAnforderungPrintWBSServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SUP_LagerAnforderungPrintWBSAsync(string culture, string ifaxHost, string printerName, string typWBS, int anzahlWBS, int idAnforderung, int entnahmeMenge, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_GetLadelisten", ReplyAction="http://tempuri.org/ISAM/VER_GetLadelistenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_GetLadelistenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_LadelisteKopf[]> VER_GetLadelistenAsync(string culture, string ifaxHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_GetLadeliste", ReplyAction="http://tempuri.org/ISAM/VER_GetLadelisteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_GetLadelisteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_Ladeliste> VER_GetLadelisteAsync(string culture, string ifaxHost, long idLadeliste);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_PackstückAusliefern", ReplyAction="http://tempuri.org/ISAM/VER_PackstückAusliefernResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_PackstückAusliefernServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_LadelisteKopf> VER_PackstückAusliefernAsync(string culture, string ifaxHost, long idLadeliste, long idPackstück, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_PackstückRücknehmen", ReplyAction="http://tempuri.org/ISAM/VER_PackstückRücknehmenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_PackstückRücknehmenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_LadelisteKopf> VER_PackstückRücknehmenAsync(string culture, string ifaxHost, long idLadeliste, long idPackstück, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_PackstückEinlagern", ReplyAction="http://tempuri.org/ISAM/VER_PackstückEinlagernResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_PackstückEinlagernServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task VER_PackstückEinlagernAsync(string culture, string ifaxHost, long idPackstück, string lagerPlatz, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_LadelisteAbschliessen", ReplyAction="http://tempuri.org/ISAM/VER_LadelisteAbschliessenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_LadelisteAbschliessenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_LadelisteKopf> VER_LadelisteAbschliessenAsync(string culture, string ifaxHost, long idLadeliste, bool endgueltig, string kommentar, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_AuslieferProtokollDrucken", ReplyAction="http://tempuri.org/ISAM/VER_AuslieferProtokollDruckenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_AuslieferProtokollDruckenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<bool> VER_AuslieferProtokollDruckenAsync(string culture, string ifaxHost, long idLadeliste, string printer, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/VER_GetPackStueckInfo", ReplyAction="http://tempuri.org/ISAM/VER_GetPackStueckInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/VER_GetPackStueckInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<VER_PackstueckInfo> VER_GetPackStueckInfoAsync(string culture, string ifaxHost, long idPackstück);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_TestAlive", ReplyAction="http://tempuri.org/ISAM/Admin_TestAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_TestAliveServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string> Admin_TestAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ServiceRestart", ReplyAction="http://tempuri.org/ISAM/Admin_ServiceRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ServiceRestartServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_ServiceRestartAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ERPStatistikRead", ReplyAction="http://tempuri.org/ISAM/Admin_ERPStatistikReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ERPStatistikReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string[]> Admin_ERPStatistikReadAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ERPConnectionsReset", ReplyAction="http://tempuri.org/ISAM/Admin_ERPConnectionsResetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ERPConnectionsResetServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_ERPConnectionsResetAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_StatistikProvider", ReplyAction="http://tempuri.org/ISAM/Admin_StatistikProviderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_StatistikProviderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string[]> Admin_StatistikProviderAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_StatistikRead", ReplyAction="http://tempuri.org/ISAM/Admin_StatistikReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_StatistikReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string[]> Admin_StatistikReadAsync(string culture, string provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_StatistikReset", ReplyAction="http://tempuri.org/ISAM/Admin_StatistikResetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_StatistikResetServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_StatistikResetAsync(string culture, string provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ServerListIfax", ReplyAction="http://tempuri.org/ISAM/Admin_ServerListIfaxResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ServerListIfaxServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ADM_ServerDescription[]> Admin_ServerListIfaxAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ServerListSerials", ReplyAction="http://tempuri.org/ISAM/Admin_ServerListSerialsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ServerListSerialsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ADM_ServerDescription[]> Admin_ServerListSerialsAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_ServerLowLevelCallViaAlriniaLibMC1", ReplyAction="http://tempuri.org/ISAM/Admin_ServerLowLevelCallViaAlriniaLibMC1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_ServerLowLevelCallViaAlriniaLibMC1ServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ADM_ServerResponseAlriniaLibMC1> Admin_ServerLowLevelCallViaAlriniaLibMC1Async(string culture, string ifaxHost, string command, int count, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_OrderCacheClear", ReplyAction="http://tempuri.org/ISAM/Admin_OrderCacheClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_OrderCacheClearServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_OrderCacheClearAsync(string culture, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_OrderCacheRemove", ReplyAction="http://tempuri.org/ISAM/Admin_OrderCacheRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_OrderCacheRemoveServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_OrderCacheRemoveAsync(string culture, int orderNumber, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/Admin_OrderCacheList", ReplyAction="http://tempuri.org/ISAM/Admin_OrderCacheListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/Admin_OrderCacheListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ADM_OrderCacheEntry[]> Admin_OrderCacheListAsync(string culture, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_GetHostInformation", ReplyAction="http://tempuri.org/ISAM/ACO_GetHostInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_GetHostInformationServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_HostInformation> ACO_GetHostInformationAsync(string culture, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_GetDomainList", ReplyAction="http://tempuri.org/ISAM/ACO_GetDomainListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_GetDomainListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_DomainInformation[]> ACO_GetDomainListAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByHost", ReplyAction="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByHostResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByHostServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByHostAsync(string culture, string applicationName, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByHost", ReplyAction="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByHostResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByHostServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByHostAsync(string culture, string[] applicationNames, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByDomain", ReplyAction="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByDomainResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationByDomainServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByDomainAsync(string culture, string applicationName, int domainId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByDomain", ReplyAction="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByDomainResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_LoadApplicationConfigurationsByDomainServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByDomainAsync(string culture, string[] applicationNames, int domainId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ACO_SetHostOverride", ReplyAction="http://tempuri.org/ISAM/ACO_SetHostOverrideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ACO_SetHostOverrideServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task ACO_SetHostOverrideAsync(string culture, string physicalHostname, string applicationName, string configParamName, string newValue, bool newEnabledValue, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_GetUserListByRight", ReplyAction="http://tempuri.org/ISAM/AUR_GetUserListByRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_GetUserListByRightServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User[]> AUR_GetUserListByRightAsync(string culture, string rightName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_GetUserById", ReplyAction="http://tempuri.org/ISAM/AUR_GetUserByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_GetUserByIdServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User> AUR_GetUserByIdAsync(string culture, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_GetUserByWinLogin", ReplyAction="http://tempuri.org/ISAM/AUR_GetUserByWinLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_GetUserByWinLoginServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User> AUR_GetUserByWinLoginAsync(string culture, string winLogin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_AuthenticateByPW", ReplyAction="http://tempuri.org/ISAM/AUR_AuthenticateByPWResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_AuthenticateByPWServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByPWAsync(string culture, int userId, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_AuthenticateByEID", ReplyAction="http://tempuri.org/ISAM/AUR_AuthenticateByEIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_AuthenticateByEIDServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByEIDAsync(string culture, string encryptedID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_AuthenticateByRFID", ReplyAction="http://tempuri.org/ISAM/AUR_AuthenticateByRFIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_AuthenticateByRFIDServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByRFIDAsync(string culture, string rfid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_PasswordChange", ReplyAction="http://tempuri.org/ISAM/AUR_PasswordChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_PasswordChangeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task AUR_PasswordChangeAsync(string culture, int userId, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/AUR_EncryptPassword", ReplyAction="http://tempuri.org/ISAM/AUR_EncryptPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/AUR_EncryptPasswordServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<AUR_EncryptionResult> AUR_EncryptPasswordAsync(string culture, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ABI_GetArtikelbild", ReplyAction="http://tempuri.org/ISAM/ABI_GetArtikelbildResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ABI_GetArtikelbildServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ABI_Artikelbild> ABI_GetArtikelbildAsync(string culture, string ifaxHost, string artikelNummer, string view);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ART_GetArtikel", ReplyAction="http://tempuri.org/ISAM/ART_GetArtikelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ART_GetArtikelServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ART_Artikel> ART_GetArtikelAsync(string culture, string servername, string artikelNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ART_GetArtikelList", ReplyAction="http://tempuri.org/ISAM/ART_GetArtikelListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ART_GetArtikelListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ART_ArticleListBlock> ART_GetArtikelListAsync(string culture, string servername, string articleNrFrom, string articleNrTo, int maxBlockLen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KAN_GetKanbanKreise", ReplyAction="http://tempuri.org/ISAM/KAN_GetKanbanKreiseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KAN_GetKanbanKreiseServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<KAN_KanbanKreis[]> KAN_GetKanbanKreiseAsync(string culture, string ifaxHost, string senke, string artikelNr, int kreisNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KAN_GetKanbanKreisInfo", ReplyAction="http://tempuri.org/ISAM/KAN_GetKanbanKreisInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KAN_GetKanbanKreisInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<KAN_KanbanKreisInfo> KAN_GetKanbanKreisInfoAsync(string culture, string ifaxHost, int kreisNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KAN_KanbanLeerMelden", ReplyAction="http://tempuri.org/ISAM/KAN_KanbanLeerMeldenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KAN_KanbanLeerMeldenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task KAN_KanbanLeerMeldenAsync(string culture, string ifaxHost, long behaelterNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KAN_KanbanVollMelden", ReplyAction="http://tempuri.org/ISAM/KAN_KanbanVollMeldenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KAN_KanbanVollMeldenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task KAN_KanbanVollMeldenAsync(string culture, string ifaxHost, long behaelterNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KNZ_ReadAbteilungsZahlen", ReplyAction="http://tempuri.org/ISAM/KNZ_ReadAbteilungsZahlenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KNZ_ReadAbteilungsZahlenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<KNZ_AbteilungsZahlen> KNZ_ReadAbteilungsZahlenAsync(string culture, string servername, string abteilungsname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KNZ_GetIndexDescriptions", ReplyAction="http://tempuri.org/ISAM/KNZ_GetIndexDescriptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KNZ_GetIndexDescriptionsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<KNZ_IndexDesc[]> KNZ_GetIndexDescriptionsAsync(string culture, string servername);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/KNZ_ReadIndexes", ReplyAction="http://tempuri.org/ISAM/KNZ_ReadIndexesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/KNZ_ReadIndexesServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<KNZ_Index[]> KNZ_ReadIndexesAsync(string culture, string servername, string[] indexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/MAC_AllocateAddressBlock", ReplyAction="http://tempuri.org/ISAM/MAC_AllocateAddressBlockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/MAC_AllocateAddressBlockServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<MAC_Addressblock> MAC_AllocateAddressBlockAsync(string culture, string addressPoolId, uint blockLength, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/MAC_GetServiceInfo", ReplyAction="http://tempuri.org/ISAM/MAC_GetServiceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/MAC_GetServiceInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<MAC_ServiceInfo> MAC_GetServiceInfoAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/MOD_WriteLeerlaufstrom", ReplyAction="http://tempuri.org/ISAM/MOD_WriteLeerlaufstromResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/MOD_WriteLeerlaufstromServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task MOD_WriteLeerlaufstromAsync(string culture, string servername, string motorSerial, double leerlaufstrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_GetOrderInfo", ReplyAction="http://tempuri.org/ISAM/ORD_GetOrderInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_GetOrderInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_Info> ORD_GetOrderInfoAsync(string culture, string ifaxServer, int orderNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_ERP_Order", ReplyAction="http://tempuri.org/ISAM/ORD_ERP_OrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_ERP_OrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_Order> ORD_ERP_OrderAsync(string culture, string ifaxServer, int orderNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_ERP_PositionChars", ReplyAction="http://tempuri.org/ISAM/ORD_ERP_PositionCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_ERP_PositionCharsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionChars> ORD_ERP_PositionCharsAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_ERP_PositionCharsTransformed", ReplyAction="http://tempuri.org/ISAM/ORD_ERP_PositionCharsTransformedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_ERP_PositionCharsTransformedServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionCharsTransformed> ORD_ERP_PositionCharsTransformedAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, string transformationName, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_ERP_PositionMotorData", ReplyAction="http://tempuri.org/ISAM/ORD_ERP_PositionMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_ERP_PositionMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionMotorData> ORD_ERP_PositionMotorDataAsync(string culture, string ifaxServer, int orderNumber, int positionNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_ERP_ArticleMotorData", ReplyAction="http://tempuri.org/ISAM/ORD_ERP_ArticleMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_ERP_ArticleMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_Char[]> ORD_ERP_ArticleMotorDataAsync(string culture, string ifaxServer, string articleNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASInitial_Order", ReplyAction="http://tempuri.org/ISAM/ORD_PASInitial_OrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASInitial_OrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_Order> ORD_PASInitial_OrderAsync(string culture, string pasServer, int orderNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionChars", ReplyAction="http://tempuri.org/ISAM/ORD_PASInitial_PositionCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionCharsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionChars> ORD_PASInitial_PositionCharsAsync(string culture, string pasServer, int orderNumber, int positionNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionCharsTransformed", ReplyAction="http://tempuri.org/ISAM/ORD_PASInitial_PositionCharsTransformedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionCharsTransformedServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionCharsTransformed> ORD_PASInitial_PositionCharsTransformedAsync(string culture, string pasServer, int orderNumber, int positionNumber, string transformationName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionMotorData", ReplyAction="http://tempuri.org/ISAM/ORD_PASInitial_PositionMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASInitial_PositionMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_PositionMotorData> ORD_PASInitial_PositionMotorDataAsync(string culture, string pasServer, int orderNumber, int positionNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASActual_SerialChars", ReplyAction="http://tempuri.org/ISAM/ORD_PASActual_SerialCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASActual_SerialCharsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_SerialChars> ORD_PASActual_SerialCharsAsync(string culture, string pasServer, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASActual_SerialCharsTransformed", ReplyAction="http://tempuri.org/ISAM/ORD_PASActual_SerialCharsTransformedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASActual_SerialCharsTransformedServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_SerialCharsTransformed> ORD_PASActual_SerialCharsTransformedAsync(string culture, string pasServer, string serialNumber, string transformationName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/ORD_PASActual_SerialMotorData", ReplyAction="http://tempuri.org/ISAM/ORD_PASActual_SerialMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/ORD_PASActual_SerialMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ORD_SerialMotorData> ORD_PASActual_SerialMotorDataAsync(string culture, string pasServer, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PPS_GetPlanEntries", ReplyAction="http://tempuri.org/ISAM/PPS_GetPlanEntriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PPS_GetPlanEntriesServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PPS_PlanEntry[]> PPS_GetPlanEntriesAsync(string culture, string servername, System.DateTime planDatum, int bandNr, int warengruppeVon, int warengruppeBis, string baugruppe, string arbeitsplatz, bool nurOffene);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_ReadWorkplaceDescription", ReplyAction="http://tempuri.org/ISAM/PASS_ReadWorkplaceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_ReadWorkplaceDescriptionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkplaceDescription> PASS_ReadWorkplaceDescriptionAsync(string culture, string ifaxServer, string workplace);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByDateAndLine", ReplyAction="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByDateAndLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByDateAndLineServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkOrder[]> PASS_ReadWorkOrderListByDateAndLineAsync(string culture, string ifaxServer, string workplace, System.DateTime date, int line);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByOrderPosition", ReplyAction="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByOrderPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderListByOrderPositionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkOrder[]> PASS_ReadWorkOrderListByOrderPositionAsync(string culture, string ifaxServer, string workplace, int orderNumber, int positionNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderDetails", ReplyAction="http://tempuri.org/ISAM/PASS_ReadWorkOrderDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_ReadWorkOrderDetailsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkOrderDetails> PASS_ReadWorkOrderDetailsAsync(string culture, string ifaxServer, string workplace, string workOrderNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_ReadWorkplaceOverview", ReplyAction="http://tempuri.org/ISAM/PASS_ReadWorkplaceOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_ReadWorkplaceOverviewServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkplaceOverview> PASS_ReadWorkplaceOverviewAsync(string culture, string ifaxServer, string workplace, System.DateTime referenceDay, int offsetStart, int offsetEnd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_WriteWorkOrderConfirmation", ReplyAction="http://tempuri.org/ISAM/PASS_WriteWorkOrderConfirmationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_WriteWorkOrderConfirmationServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkOrderHeader> PASS_WriteWorkOrderConfirmationAsync(string culture, string ifaxServer, string workplace, string workOrderNumber, int quantity, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_WriteWorkOrderComment", ReplyAction="http://tempuri.org/ISAM/PASS_WriteWorkOrderCommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_WriteWorkOrderCommentServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PASS_WorkOrderHeader> PASS_WriteWorkOrderCommentAsync(string culture, string ifaxServer, string workplace, string workOrderNumber, string newComment, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_GetWorkCalendarDate", ReplyAction="http://tempuri.org/ISAM/PASS_GetWorkCalendarDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_GetWorkCalendarDateServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<System.DateTime> PASS_GetWorkCalendarDateAsync(string culture, string ifaxServer, System.DateTime referenceDay, int offset);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PASS_PrintWayBill", ReplyAction="http://tempuri.org/ISAM/PASS_PrintWayBillResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PASS_PrintWayBillServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task PASS_PrintWayBillAsync(string culture, string ifaxServer, string workOrderNumber, int quantity, string workplace, string username, string printerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PRO_ProductionDataGeneration", ReplyAction="http://tempuri.org/ISAM/PRO_ProductionDataGenerationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PRO_ProductionDataGenerationServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<PRO_ProductionDataGenerationResult> PRO_ProductionDataGenerationAsync(string culture, bool validationOnly, string serialsHost, int orderNumber, int positionNumber, int masterCompany, int prodCompany, string username, bool erpDataReadFromCache, bool erpDataWriteToCache, STL_Source source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PRO_ProductionStop", ReplyAction="http://tempuri.org/ISAM/PRO_ProductionStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PRO_ProductionStopServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task PRO_ProductionStopAsync(string culture, string serialsHost, int orderNumber, int positionNumber, int initiatingCompany, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/PRO_OrderComplete", ReplyAction="http://tempuri.org/ISAM/PRO_OrderCompleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/PRO_OrderCompleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task PRO_OrderCompleteAsync(string culture, string servername, int orderNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_SerialsReadSingle", ReplyAction="http://tempuri.org/ISAM/SNR_SerialsReadSingleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_SerialsReadSingleServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SerialDO> SNR_SerialsReadSingleAsync(string culture, string serialsHost, string serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_SerialsReadFromSerial", ReplyAction="http://tempuri.org/ISAM/SNR_SerialsReadFromSerialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_SerialsReadFromSerialServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromSerialAsync(string culture, string serialsHost, string serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_SerialsReadFromOrder", ReplyAction="http://tempuri.org/ISAM/SNR_SerialsReadFromOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_SerialsReadFromOrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromOrderAsync(string culture, string serialsHost, int order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_SerialReplace", ReplyAction="http://tempuri.org/ISAM/SNR_SerialReplaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_SerialReplaceServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_SerialReplaceAsync(string culture, string serialsHost, string serialOld, string serialNew, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ActionsRead", ReplyAction="http://tempuri.org/ISAM/SNR_ActionsReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ActionsReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionDO[]> SNR_ActionsReadAsync(string culture, string serialsHost, string serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_DataPoolReadHeaders", ReplyAction="http://tempuri.org/ISAM/SNR_DataPoolReadHeadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_DataPoolReadHeadersServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<DataPoolDO[]> SNR_DataPoolReadHeadersAsync(string culture, string serialsHost, string serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_DataPoolRead", ReplyAction="http://tempuri.org/ISAM/SNR_DataPoolReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_DataPoolReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<DataPoolDO> SNR_DataPoolReadAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ActionWrite", ReplyAction="http://tempuri.org/ISAM/SNR_ActionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ActionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_ActionWriteAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int actionNumber, int companyCode, string username, string workstation, int[] errors, KeyValuePairOfstringstring[] measureValues, KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ActionWrite2", ReplyAction="http://tempuri.org/ISAM/SNR_ActionWrite2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ActionWrite2ServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_ActionWrite2Async(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int actionNumber, string actionParam, int companyCode, string username, string workstation, int[] errors, KeyValuePairOfstringstring[] measureValues, KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ActionCanWrite", ReplyAction="http://tempuri.org/ISAM/SNR_ActionCanWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ActionCanWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_ActionCanWriteAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int actionNumber, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ActionCanWrite2", ReplyAction="http://tempuri.org/ISAM/SNR_ActionCanWrite2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ActionCanWrite2ServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_ActionCanWrite2Async(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int actionNumber, string actionParam, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AssemblyWrite", ReplyAction="http://tempuri.org/ISAM/SNR_AssemblyWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AssemblyWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_AssemblyWriteAsync(string culture, string serialsHost, string serialParent, string serialChild, ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AssemblyCanWrite", ReplyAction="http://tempuri.org/ISAM/SNR_AssemblyCanWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AssemblyCanWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_AssemblyCanWriteAsync(string culture, string serialsHost, string serialParent, string serialChild, ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_UsageWrite", ReplyAction="http://tempuri.org/ISAM/SNR_UsageWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_UsageWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_UsageWriteAsync(string culture, string serialsHost, string serialNew, string serialOld, ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_UsageCanWrite", ReplyAction="http://tempuri.org/ISAM/SNR_UsageCanWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_UsageCanWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionValidity> SNR_UsageCanWriteAsync(string culture, string serialsHost, string serialNew, string serialOld, ActionType actionType, int actionOrder, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_SetStop", ReplyAction="http://tempuri.org/ISAM/SNR_SetStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_SetStopServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_SetStopAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, StopType stopType, int companyCode, string username, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ErrorReplace", ReplyAction="http://tempuri.org/ISAM/SNR_ErrorReplaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ErrorReplaceServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ErrorReplaceAsync(string culture, string serialsHost, int idOldError, int numberNewError, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ProcessRead", ReplyAction="http://tempuri.org/ISAM/SNR_ProcessReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ProcessReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ProcessDO> SNR_ProcessReadAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ProcessRollback", ReplyAction="http://tempuri.org/ISAM/SNR_ProcessRollbackResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ProcessRollbackServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ProcessRollbackAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int idProcessStep, int rollbackDocumentationAction, string username, int companyCode, string workstation, string ifaxHost, string ifaxServiceHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ProductionActionStateOverview", ReplyAction="http://tempuri.org/ISAM/SNR_ProductionActionStateOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ProductionActionStateOverviewServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNR_SerialActionStateOverview> SNR_ProductionActionStateOverviewAsync(string culture, string serialsHost, int orderNumber, int positionNumber, string type, int actionNumber, string ifaxHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ProductionERPActionIsValid", ReplyAction="http://tempuri.org/ISAM/SNR_ProductionERPActionIsValidResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ProductionERPActionIsValidServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string> SNR_ProductionERPActionIsValidAsync(string culture, string serialsHost, int orderNumber, int positionNumber, SNR_ERPAction action, string username, int companyCode, string ifaxHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_IsProductionFinished", ReplyAction="http://tempuri.org/ISAM/SNR_IsProductionFinishedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_IsProductionFinishedServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNR_IsFinishedResult> SNR_IsProductionFinishedAsync(string culture, string serialsHost, string[] serialNumbers, int CompanyCode, string ifaxHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_CompanyCatalogRead", ReplyAction="http://tempuri.org/ISAM/SNR_CompanyCatalogReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_CompanyCatalogReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<CompanyDescriptionDO[]> SNR_CompanyCatalogReadAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_CompanyCatalogRefresh", ReplyAction="http://tempuri.org/ISAM/SNR_CompanyCatalogRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_CompanyCatalogRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_CompanyCatalogRefreshAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ErrorCatalogRead", ReplyAction="http://tempuri.org/ISAM/SNR_ErrorCatalogReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ErrorCatalogReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ErrorClassDO[]> SNR_ErrorCatalogReadAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ErrorCatalogRefresh", ReplyAction="http://tempuri.org/ISAM/SNR_ErrorCatalogRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ErrorCatalogRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ErrorCatalogRefreshAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AktionDefinitionRead", ReplyAction="http://tempuri.org/ISAM/SNR_AktionDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AktionDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<ActionDescriptionDO[]> SNR_AktionDefinitionReadAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AktionDefinitionRefresh", ReplyAction="http://tempuri.org/ISAM/SNR_AktionDefinitionRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AktionDefinitionRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_AktionDefinitionRefreshAsync(string culture, string serialsHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AktionDefinitionWrite", ReplyAction="http://tempuri.org/ISAM/SNR_AktionDefinitionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AktionDefinitionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_AktionDefinitionWriteAsync(string culture, string serialsHost, int aktionsNr, string aktionsBezeichnung, bool validForProduction, bool validForService);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_AktionDefinitionDelete", ReplyAction="http://tempuri.org/ISAM/SNR_AktionDefinitionDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_AktionDefinitionDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_AktionDefinitionDeleteAsync(string culture, string serialsHost, int actionNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionWrite", ReplyAction="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ConfigParamDefinitionWriteAsync(string culture, string serialsHost, SNR_ConfigParamDefinition[] configParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionDelete", ReplyAction="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ConfigParamDefinitionDeleteAsync(string culture, string serialsHost, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionRead", ReplyAction="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_ConfigParamDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNR_ConfigParamDefinition[]> SNR_ConfigParamDefinitionReadAsync(string culture, string serialsHost, string searchId, int maxRecords);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionWrite", ReplyAction="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_MeasureValueDefinitionWriteAsync(string culture, string serialsHost, SNR_MeasureValueDefinition[] measureValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionDelete", ReplyAction="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_MeasureValueDefinitionDeleteAsync(string culture, string serialsHost, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionRead", ReplyAction="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNR_MeasureValueDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNR_MeasureValueDefinition[]> SNR_MeasureValueDefinitionReadAsync(string culture, string serialsHost, string searchId, int maxRecords);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_ERPActionValidationEnabled", ReplyAction="http://tempuri.org/ISAM/SNA_ERPActionValidationEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_ERPActionValidationEnabledServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<bool> SNA_ERPActionValidationEnabledAsync(string culture, System.Nullable<bool> newValue, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_SerialSearch", ReplyAction="http://tempuri.org/ISAM/SNA_SerialSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_SerialSearchServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNA_SearchResult[]> SNA_SerialSearchAsync(string culture, string serialsHost, SNA_SearchExpression[] searchExpressions, int order, int position, System.DateTime startDate, System.DateTime endDate, int maxRecords, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_SerialInsert", ReplyAction="http://tempuri.org/ISAM/SNA_SerialInsertResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_SerialInsertServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_SerialInsertAsync(string culture, string serialsHost, SNA_SerialRecord serialRecord, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_SerialUpdate", ReplyAction="http://tempuri.org/ISAM/SNA_SerialUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_SerialUpdateServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_SerialUpdateAsync(string culture, string serialsHost, SNA_SerialRecord serialRecord, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_SerialDelete", ReplyAction="http://tempuri.org/ISAM/SNA_SerialDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_SerialDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_SerialDeleteAsync(string culture, string serialsHost, string serial, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_SerialRelease", ReplyAction="http://tempuri.org/ISAM/SNA_SerialReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_SerialReleaseServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_SerialReleaseAsync(string culture, string serialsHost, string serial, int targetOrder, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_DeviceRead", ReplyAction="http://tempuri.org/ISAM/SNA_DeviceReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_DeviceReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNA_DeviceRecord[]> SNA_DeviceReadAsync(string culture, string ifaxHost, int orderNumber, int positionNumber, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_DeviceLinkToSerial", ReplyAction="http://tempuri.org/ISAM/SNA_DeviceLinkToSerialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_DeviceLinkToSerialServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_DeviceLinkToSerialAsync(string culture, string ifaxHost, int deviceId, string article, string serial, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_ActionWriteLogicalDeletion", ReplyAction="http://tempuri.org/ISAM/SNA_ActionWriteLogicalDeletionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_ActionWriteLogicalDeletionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_ActionWriteLogicalDeletionAsync(string culture, string serialsHost, int id, bool deleted, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_ActionDelete", ReplyAction="http://tempuri.org/ISAM/SNA_ActionDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_ActionDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_ActionDeleteAsync(string culture, string serialsHost, int id, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_ActionWriteDirect", ReplyAction="http://tempuri.org/ISAM/SNA_ActionWriteDirectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_ActionWriteDirectServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_ActionWriteDirectAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, int actionNumber, string actionParam, System.Nullable<System.DateTime> actionDate, int companyCode, string username, string workstation, int[] errors, KeyValuePairOfstringstring[] measureValues, KeyValuePairOfstringstring[] configParams, string ifaxHost, string ifaxServiceHost, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_ErrorDelete", ReplyAction="http://tempuri.org/ISAM/SNA_ErrorDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_ErrorDeleteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_ErrorDeleteAsync(string culture, string serialsHost, int id, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_DataPoolUpdate", ReplyAction="http://tempuri.org/ISAM/SNA_DataPoolUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_DataPoolUpdateServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_DataPoolUpdateAsync(string culture, string serialsHost, string serial, ActionType actionType, int actionOrder, DataPoolState state, string username, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_MauschelLogWrite", ReplyAction="http://tempuri.org/ISAM/SNA_MauschelLogWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_MauschelLogWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_MauschelLogWriteAsync(string culture, SNA_MauschelLogEntry entry, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SNA_MauschelLogRead", ReplyAction="http://tempuri.org/ISAM/SNA_MauschelLogReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SNA_MauschelLogReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SNA_MauschelLogEntry[]> SNA_MauschelLogReadAsync(string culture, string serverName, int numberOfEntries, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/STL_GetPartList", ReplyAction="http://tempuri.org/ISAM/STL_GetPartListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/STL_GetPartListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<STL_PartList> STL_GetPartListAsync(string culture, string servername, System.Nullable<STL_Source> source, int order, int position, string component, long workOrder, int viewNumber, string artikelKlasse, string arbeitsPlatz, string arbeitsGang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/STL_GetPartList1", ReplyAction="http://tempuri.org/ISAM/STL_GetPartList1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/STL_GetPartList1ServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<STL_PartList> STL_GetPartList1Async(string culture, string servername, System.Nullable<STL_Source> source, int order, int position, bool completeTree, string component, long workOrder, int viewNumber, string artikelKlasse, string arbeitsPlatz, string arbeitsGang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/STL_GetPartListTree", ReplyAction="http://tempuri.org/ISAM/STL_GetPartListTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/STL_GetPartListTreeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<STL_PartListTree> STL_GetPartListTreeAsync(string culture, string servername, STL_Source source, int order, int position);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/STL_StorePartList", ReplyAction="http://tempuri.org/ISAM/STL_StorePartListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/STL_StorePartListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task STL_StorePartListAsync(string culture, string servername, PartListHead headerPartList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/STL_ComponentTreeRead", ReplyAction="http://tempuri.org/ISAM/STL_ComponentTreeReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/STL_ComponentTreeReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<STL_ComponentTreeNode[]> STL_ComponentTreeReadAsync(string culture, string ifaxHost, int orderNumber, int positionNumber, STL_Source source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetListe", ReplyAction="http://tempuri.org/ISAM/SUP_GetListeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetListeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_Description[]> SUP_GetListeAsync(string culture, string ifaxHost);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_KanbanScanIn", ReplyAction="http://tempuri.org/ISAM/SUP_KanbanScanInResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_KanbanScanInServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_ScanInResult> SUP_KanbanScanInAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_KanbanScanOut", ReplyAction="http://tempuri.org/ISAM/SUP_KanbanScanOutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_KanbanScanOutServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_ScanOutResult> SUP_KanbanScanOutAsync(string culture, string ifaxHost, string idSupermarkt, long idBehaelter, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetRouten", ReplyAction="http://tempuri.org/ISAM/SUP_GetRoutenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetRoutenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_Route[]> SUP_GetRoutenAsync(string culture, string ifaxHost, string idSupermarkt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAM/SUP_GetRouteViaArtikel", ReplyAction="http://tempuri.org/ISAM/SUP_GetRouteViaArtikelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceError), Action="http://tempuri.org/ISAM/SUP_GetRouteViaArtikelServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<SUP_Station[]> SUP_GetRouteViaArtikelAsync(string culture, string ifaxHost, string idSupermarkt, int idRoute, string[] artikelNummern);
    }
}
