namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ISAMsphere")]
    internal interface ISAMsphere {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_TestAlive", ReplyAction="http://tempuri.org/ISAMsphere/Admin_TestAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_TestAliveServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string> Admin_TestAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_ServiceRestart", ReplyAction="http://tempuri.org/ISAMsphere/Admin_ServiceRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_ServiceRestartServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_ServiceRestartAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_StatistikProvider", ReplyAction="http://tempuri.org/ISAMsphere/Admin_StatistikProviderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_StatistikProviderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string[]> Admin_StatistikProviderAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_StatistikRead", ReplyAction="http://tempuri.org/ISAMsphere/Admin_StatistikReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_StatistikReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string[]> Admin_StatistikReadAsync(string culture, string provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_StatistikReset", ReplyAction="http://tempuri.org/ISAMsphere/Admin_StatistikResetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_StatistikResetServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_StatistikResetAsync(string culture, string provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_ServerListIFS", ReplyAction="http://tempuri.org/ISAMsphere/Admin_ServerListIFSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_ServerListIFSServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ADM_ServerIFS[]> Admin_ServerListIFSAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheClear", ReplyAction="http://tempuri.org/ISAMsphere/Admin_OrderCacheClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheClearServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_OrderCacheClearAsync(string culture, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheRemove", ReplyAction="http://tempuri.org/ISAMsphere/Admin_OrderCacheRemoveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheRemoveServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task Admin_OrderCacheRemoveAsync(string culture, string orderNumber, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheList", ReplyAction="http://tempuri.org/ISAMsphere/Admin_OrderCacheListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/Admin_OrderCacheListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ADM_OrderCacheEntry[]> Admin_OrderCacheListAsync(string culture, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_GetHostInformation", ReplyAction="http://tempuri.org/ISAMsphere/ACO_GetHostInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_GetHostInformationServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_HostInformation> ACO_GetHostInformationAsync(string culture, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_GetDomainList", ReplyAction="http://tempuri.org/ISAMsphere/ACO_GetDomainListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_GetDomainListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_DomainInformation[]> ACO_GetDomainListAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByHost", ReplyAction="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByHostResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByHostServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByHostAsync(string culture, string applicationName, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByHost", ReplyAction="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByHostResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByHostServiceErrorFa" +
            "ult", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByHostAsync(string culture, string[] applicationNames, string physicalHostname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByDomain", ReplyAction="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByDomainResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationByDomainServiceEr" +
            "rorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByDomainAsync(string culture, string applicationName, int domainId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByDomain", ReplyAction="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByDomainResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_LoadApplicationConfigurationsByDomainServ" +
            "iceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByDomainAsync(string culture, string[] applicationNames, int domainId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ACO_SetHostOverride", ReplyAction="http://tempuri.org/ISAMsphere/ACO_SetHostOverrideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ACO_SetHostOverrideServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task ACO_SetHostOverrideAsync(string culture, string physicalHostname, string applicationName, string configParamName, string newValue, bool newEnabledValue, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_GetUserListByRight", ReplyAction="http://tempuri.org/ISAMsphere/AUR_GetUserListByRightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_GetUserListByRightServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User[]> AUR_GetUserListByRightAsync(string culture, string rightName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_GetUserById", ReplyAction="http://tempuri.org/ISAMsphere/AUR_GetUserByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_GetUserByIdServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User> AUR_GetUserByIdAsync(string culture, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_GetUserByWinLogin", ReplyAction="http://tempuri.org/ISAMsphere/AUR_GetUserByWinLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_GetUserByWinLoginServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User> AUR_GetUserByWinLoginAsync(string culture, string winLogin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByPW", ReplyAction="http://tempuri.org/ISAMsphere/AUR_AuthenticateByPWResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByPWServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User> AUR_AuthenticateByPWAsync(string culture, int userId, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByEID", ReplyAction="http://tempuri.org/ISAMsphere/AUR_AuthenticateByEIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByEIDServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User> AUR_AuthenticateByEIDAsync(string culture, string encryptedID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByRFID", ReplyAction="http://tempuri.org/ISAMsphere/AUR_AuthenticateByRFIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_AuthenticateByRFIDServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_User> AUR_AuthenticateByRFIDAsync(string culture, string rfid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_PasswordChange", ReplyAction="http://tempuri.org/ISAMsphere/AUR_PasswordChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_PasswordChangeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task AUR_PasswordChangeAsync(string culture, int userId, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/AUR_EncryptPassword", ReplyAction="http://tempuri.org/ISAMsphere/AUR_EncryptPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/AUR_EncryptPasswordServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.AUR_EncryptionResult> AUR_EncryptPasswordAsync(string culture, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_GetLagerDescription", ReplyAction="http://tempuri.org/ISAMsphere/DEL_GetLagerDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_GetLagerDescriptionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LagerDescription> DEL_GetLagerDescriptionAsync(string culture, string serverName, string siteNo, string idLager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_GetLadelisten", ReplyAction="http://tempuri.org/ISAMsphere/DEL_GetLadelistenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_GetLadelistenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf[]> DEL_GetLadelistenAsync(string culture, string serverName, string siteNo, string warehouseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_GetLadeliste", ReplyAction="http://tempuri.org/ISAMsphere/DEL_GetLadelisteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_GetLadelisteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_Ladeliste> DEL_GetLadelisteAsync(string culture, string serverName, long idLadeliste);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_PackstückAusliefern", ReplyAction="http://tempuri.org/ISAMsphere/DEL_PackstückAusliefernResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_PackstückAusliefernServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf> DEL_PackstückAusliefernAsync(string culture, string serverName, long idLadeliste, long idPackstück, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_PackstückRücknehmen", ReplyAction="http://tempuri.org/ISAMsphere/DEL_PackstückRücknehmenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_PackstückRücknehmenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf> DEL_PackstückRücknehmenAsync(string culture, string serverName, long idLadeliste, long idPackstück, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_PackstückBewegen", ReplyAction="http://tempuri.org/ISAMsphere/DEL_PackstückBewegenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_PackstückBewegenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task DEL_PackstückBewegenAsync(string culture, string serverName, long idPackstück, string lagerPlatz, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_LadelisteAbschliessen", ReplyAction="http://tempuri.org/ISAMsphere/DEL_LadelisteAbschliessenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_LadelisteAbschliessenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf> DEL_LadelisteAbschliessenAsync(string culture, string serverName, long idLadeliste, bool endgueltig, string kommentar, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/DEL_LadelisteFortfahren", ReplyAction="http://tempuri.org/ISAMsphere/DEL_LadelisteFortfahrenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/DEL_LadelisteFortfahrenServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf> DEL_LadelisteFortfahrenAsync(string culture, string serverName, long idLadeliste, string mitarbeiter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/KAN_ReadKanbanCards", ReplyAction="http://tempuri.org/ISAMsphere/KAN_ReadKanbanCardsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/KAN_ReadKanbanCardsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.KAN_KanbanCard[]> KAN_ReadKanbanCardsAsync(string culture, string serverName, string siteNo, string partNo, string resourceNo, string cardStatusCode, string circuitStatusCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/MAC_AllocateAddressBlock", ReplyAction="http://tempuri.org/ISAMsphere/MAC_AllocateAddressBlockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/MAC_AllocateAddressBlockServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.MAC_Addressblock> MAC_AllocateAddressBlockAsync(string culture, string addressPoolId, uint blockLength, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/MAC_GetServiceInfo", ReplyAction="http://tempuri.org/ISAMsphere/MAC_GetServiceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/MAC_GetServiceInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.MAC_ServiceInfo> MAC_GetServiceInfoAsync(string culture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/MANU_GetWorkplaceDescription", ReplyAction="http://tempuri.org/ISAMsphere/MANU_GetWorkplaceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/MANU_GetWorkplaceDescriptionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.MANU_WorkplaceDescription> MANU_GetWorkplaceDescriptionAsync(string culture, string serverName, string site, string workplaceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/MANU_PickSerialNumber", ReplyAction="http://tempuri.org/ISAMsphere/MANU_PickSerialNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/MANU_PickSerialNumberServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.MANU_PickSerialResult> MANU_PickSerialNumberAsync(string culture, string serverName, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/MANU_GetSerialProcessingInstruction", ReplyAction="http://tempuri.org/ISAMsphere/MANU_GetSerialProcessingInstructionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/MANU_GetSerialProcessingInstructionServiceErrorFa" +
            "ult", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.MANU_SerialProcessingInstruction> MANU_GetSerialProcessingInstructionAsync(string culture, string serverName, string site, string workplaceName, string serialNumber, string partNumber, string userName, string clientName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderLineInfo", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_OrderLineInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderLineInfoServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_OrderLineInfo> ORD_ERP_OrderLineInfoAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderPositionsByParentDopId", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_OrderPositionsByParentDopIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderPositionsByParentDopIdServiceErrorFau" +
            "lt", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Position[]> ORD_ERP_OrderPositionsByParentDopIdAsync(string culture, string server, string parentDopId, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderNoByDopId", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_OrderNoByDopIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderNoByDopIdServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_OrderOfDopId> ORD_ERP_OrderNoByDopIdAsync(string culture, string server, string dopId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_Order", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_OrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Order> ORD_ERP_OrderAsync(string culture, string server, string orderNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderWithDopTree", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_OrderWithDopTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_OrderWithDopTreeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_OrderWithDopTree> ORD_ERP_OrderWithDopTreeAsync(string culture, string server, string orderNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_IfaxOrder", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_IfaxOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_IfaxOrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_IfaxOrder> ORD_ERP_IfaxOrderAsync(string culture, string server, decimal orderNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionChars", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_PositionCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionCharsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_PositionChars> ORD_ERP_PositionCharsAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionCharsTransformed", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_PositionCharsTransformedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionCharsTransformedServiceErrorFaul" +
            "t", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_PositionCharsTransformed> ORD_ERP_PositionCharsTransformedAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, string transformationName, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionMotorData", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_PositionMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_PositionMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Motor> ORD_ERP_PositionMotorDataAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, bool readFromCache, bool storeInCache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_SupplyChain", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_SupplyChainResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_SupplyChainServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_SupplyChain> ORD_ERP_SupplyChainAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_SerialChars", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_SerialCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_SerialCharsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_SerialChars> ORD_ERP_SerialCharsAsync(string culture, string server, string partNumber, string serialNumber, bool currentData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_SerialCharsTransformed", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_SerialCharsTransformedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_SerialCharsTransformedServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_SerialCharsTransformed> ORD_ERP_SerialCharsTransformedAsync(string culture, string server, string partNumber, string serialNumber, bool currentData, string transformationName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_ArticleMotorData", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_ArticleMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_ArticleMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Motor> ORD_ERP_ArticleMotorDataAsync(string culture, string server, string articleNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_IdMotorData", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_IdMotorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_IdMotorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Motor> ORD_ERP_IdMotorDataAsync(string culture, string server, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/ORD_ERP_IdStatorData", ReplyAction="http://tempuri.org/ISAMsphere/ORD_ERP_IdStatorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/ORD_ERP_IdStatorDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Stator> ORD_ERP_IdStatorDataAsync(string culture, string server, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/PDA_ReadPart", ReplyAction="http://tempuri.org/ISAMsphere/PDA_ReadPartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/PDA_ReadPartServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.PDA_Part> PDA_ReadPartAsync(string culture, string server, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/PDA_ReadInventoryPart", ReplyAction="http://tempuri.org/ISAMsphere/PDA_ReadInventoryPartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/PDA_ReadInventoryPartServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.PDA_InventoryPart> PDA_ReadInventoryPartAsync(string culture, string server, string siteNo, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/REC_ReadReceiptsForPurchaseOrder", ReplyAction="http://tempuri.org/ISAMsphere/REC_ReadReceiptsForPurchaseOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/REC_ReadReceiptsForPurchaseOrderServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.REC_Receipt[]> REC_ReadReceiptsForPurchaseOrderAsync(string culture, string server, string purchaseOrderNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadCluster", ReplyAction="http://tempuri.org/ISAMsphere/SNR_SerialsReadClusterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadClusterServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialDO[]> SNR_SerialsReadClusterAsync(string culture, string serverName, string serial, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContextBySerial", ReplyAction="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContextBySerialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContextBySerialServiceError" +
            "Fault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialDO[]> SNR_SerialsReadFromContextBySerialAsync(string culture, string serverName, bool expandedContext, string serial, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContextBySerial", ReplyAction="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContextBySerialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContextBySerialSer" +
            "viceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialDO[]> SNR_SerialsReadFromMasterContextBySerialAsync(string culture, string serverName, bool expandedContext, string serial, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContext", ReplyAction="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromContextServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialDO[]> SNR_SerialsReadFromContextAsync(string culture, string serverName, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContext", ReplyAction="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_SerialsReadFromMasterContextServiceError" +
            "Fault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialDO[]> SNR_SerialsReadFromMasterContextAsync(string culture, string serverName, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_LifecycleEventsOverview", ReplyAction="http://tempuri.org/ISAMsphere/SNR_LifecycleEventsOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_LifecycleEventsOverviewServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventDO[]> SNR_LifecycleEventsOverviewAsync(string culture, string serverName, string serialNo, string partNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_LifecycleEventData", ReplyAction="http://tempuri.org/ISAMsphere/SNR_LifecycleEventDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_LifecycleEventDataServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventDO> SNR_LifecycleEventDataAsync(string culture, string serverName, long lifecycleEventId, bool readActions, bool readProcess, bool readMeasures, bool readConfigs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ActionWrite", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ActionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ActionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ActionValidityDO> SNR_ActionWriteAsync(string culture, string serverName, string serialNo, string partNo, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int actionNumber, string actionParam, int companyCode, string username, string workstation, int[] errors, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.KeyValuePairOfstringstring[] measureValues, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.KeyValuePairOfstringstring[] configParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ActionCanWrite", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ActionCanWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ActionCanWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ActionValidityDO> SNR_ActionCanWriteAsync(string culture, string serverName, string serialNo, string partNo, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int actionNumber, string actionParam, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_AssemblyWrite", ReplyAction="http://tempuri.org/ISAMsphere/SNR_AssemblyWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_AssemblyWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ActionValidityDO> SNR_AssemblyWriteAsync(string culture, string serverName, string serialNoParent, string partNoParent, string serialNoChild, string partNoChild, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_AssemblyCanWrite", ReplyAction="http://tempuri.org/ISAMsphere/SNR_AssemblyCanWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_AssemblyCanWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ActionValidityDO> SNR_AssemblyCanWriteAsync(string culture, string serverName, string serialNoParent, string partNoParent, string serialNoChild, string partNoChild, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ErrorReplace", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ErrorReplaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ErrorReplaceServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ErrorReplaceAsync(string culture, string serverName, long idOldError, int numberNewError, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_DeviceRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_DeviceReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_DeviceReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNR_DeviceRecord[]> SNR_DeviceReadAsync(string culture, string server, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ConnectToDevice", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ConnectToDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ConnectToDeviceServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ConnectToDeviceAsync(string culture, string serverName, string serialNo, string partNo, System.Nullable<long> deviceId, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_DisconnectFromDevice", ReplyAction="http://tempuri.org/ISAMsphere/SNR_DisconnectFromDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_DisconnectFromDeviceServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_DisconnectFromDeviceAsync(string culture, string serverName, string serialNo, string partNo, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_DeliveryDeviceSpecificCharacteristic", ReplyAction="http://tempuri.org/ISAMsphere/SNR_DeliveryDeviceSpecificCharacteristicResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_DeliveryDeviceSpecificCharacteristicServiceErrorFau" +
            "lt", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<string> SNR_DeliveryDeviceSpecificCharacteristicAsync(string culture, string serverName, string serialNo, string partNo, string characteristicName, int companyCode, string username, string workstation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ReadSerialProgressOnShopOrderAndAction", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ReadSerialProgressOnShopOrderAndActionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ReadSerialProgressOnShopOrderAndActionServiceE" +
            "rrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNR_SerialProgressForShopOrderAndActionResult> SNR_ReadSerialProgressOnShopOrderAndActionAsync(string culture, string serverName, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int actionNumber, string actionParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.CompanyDescriptionDO[]> SNR_CompanyCatalogReadAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogRefresh", ReplyAction="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_CompanyCatalogRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_CompanyCatalogRefreshAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ErrorClassDO[]> SNR_ErrorCatalogReadAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogRefresh", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ErrorCatalogRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ErrorCatalogRefreshAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ActionDescriptionDO[]> SNR_AktionDefinitionReadAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionRefresh", ReplyAction="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_AktionDefinitionRefreshServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_AktionDefinitionRefreshAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNR_ConfigParamDefinition[]> SNR_ConfigParamDefinitionReadAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_MeasureValueDefinitionRead", ReplyAction="http://tempuri.org/ISAMsphere/SNR_MeasureValueDefinitionReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_MeasureValueDefinitionReadServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNR_MeasureValueDefinition[]> SNR_MeasureValueDefinitionReadAsync(string culture, string serverName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionWrite", ReplyAction="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionWriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNR_ConfigParamDefinitionWriteServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNR_ConfigParamDefinitionWriteAsync(string culture, string serverName, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNR_ConfigParamDefinition[] configParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromSNR", ReplyAction="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromSNRResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromSNRServiceErrorFault" +
            "", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNA_MissingAlriniaSerial[]> SNA_ReadMissingAlriniaSerialsFromSNRAsync(string culture, string serverName, string serialNo, string partNo, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo, int maxNumberOfRecords, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromPSC", ReplyAction="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromPSCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNA_ReadMissingAlriniaSerialsFromPSCServiceErrorFault" +
            "", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SNA_MissingAlriniaSerial[]> SNA_ReadMissingAlriniaSerialsFromPSCAsync(string culture, string serverName, string serialNo, string partNo, int maxNumberOfRecords, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromSNR", ReplyAction="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromSNRResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromSNRServiceErrorF" +
            "ault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialCreationResult[]> SNA_CreateMissingAlriniaSerialsFromSNRAsync(string culture, string serverName, string serialNo, string partNo, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo, int maxNumberOfRecords, int companyCode, string username, string workstation, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromPSC", ReplyAction="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromPSCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNA_CreateMissingAlriniaSerialsFromPSCServiceErrorFa" +
            "ult", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SerialCreationResult[]> SNA_CreateMissingAlriniaSerialsFromPSCAsync(string culture, string serverName, string serialNo, string partNo, int maxNumberOfRecords, int companyCode, string username, string workstation, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SNA_CreateSerialNumberProcess", ReplyAction="http://tempuri.org/ISAMsphere/SNA_CreateSerialNumberProcessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SNA_CreateSerialNumberProcessServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task SNA_CreateSerialNumberProcessAsync(string culture, string serverName, string serialNo, string partNo, string siteNo, string samFamily, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventType eventType, Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation, string special);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_ReadWorkplaceDescription", ReplyAction="http://tempuri.org/ISAMsphere/SOH_ReadWorkplaceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_ReadWorkplaceDescriptionServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_WorkplaceDescription> SOH_ReadWorkplaceDescriptionAsync(string culture, string server, string siteNo, string workplaceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderList", ReplyAction="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderListServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_ShopOrderHeader[]> SOH_ReadShopOrderListAsync(string culture, string server, string siteNo, string workplaceNo, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, System.Nullable<System.DateTime> needDateStart, System.Nullable<System.DateTime> needDateEnd, string setNo, string dopId, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderDetails", ReplyAction="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_ReadShopOrderDetailsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_ShopOrderDetails> SOH_ReadShopOrderDetailsAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, string currentWorkplaceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderConfirmation", ReplyAction="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderConfirmationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderConfirmationServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_ShopOrderHeader> SOH_WriteShopOrderConfirmationAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int quantity, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderComment", ReplyAction="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderCommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_WriteShopOrderCommentServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_ShopOrderHeader> SOH_WriteShopOrderCommentAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, string newComment, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/SOH_PartListTree", ReplyAction="http://tempuri.org/ISAMsphere/SOH_PartListTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/SOH_PartListTreeServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.SOH_Part> SOH_PartListTreeAsync(string culture, string server, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISAMsphere/WDIA_ReadWiringDiagramPinouts", ReplyAction="http://tempuri.org/ISAMsphere/WDIA_ReadWiringDiagramPinoutsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ServiceError), Action="http://tempuri.org/ISAMsphere/WDIA_ReadWiringDiagramPinoutsServiceErrorFault", Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
        System.Threading.Tasks.Task<Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.WDIA_WiringDiagramPinout[]> WDIA_ReadWiringDiagramPinoutsAsync(string culture, string server, string wiringDiagramNo);
    }
}
